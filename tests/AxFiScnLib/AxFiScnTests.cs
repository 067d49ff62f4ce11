/*
 * Exercises the AxFiScn wrapper without a real device control. The first test checks that a call
 * fails with InvalidActiveXStateException while no control is attached, and that a ScanToDib2
 * handler can read and rewrite the ref dib raised through AxFiScnEventMulticaster. The other tests
 * place a RealProxy-backed _DFiScn object in AxHost through TestAx. Property sets, gets and method
 * calls on the wrapper then arrive at FakeControl.Invoke and their results flow back, including
 * ref arguments. Each test hands TestAx null again before the using block disposes it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using AxFiScnLib;
using FiScnLib;
using Xunit;

namespace Tests.AxFiScnLib
{
    public class AxFiScnTests
    {
        [Fact]
        public void Example_WrapperGuardAndEvents()
        {
            using (var ax = new AxFiScn())                               // the wrapper builds (needs a display)
            {
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.StartScan(0)); // no control attached
                int seen = 0;
                // The handler records the incoming value and writes back ten times it; the
                // assertion expects the caller's variable to read 70, so a write to e.dib reaches
                // the ref argument.
                ax.ScanToDib2 += (sender, e) => { seen = e.dib; e.dib *= 10; };
                int dib = 7;
                new AxFiScnEventMulticaster(ax).ScanToDib2(ref dib);    // as the control raises it
                Assert.Equal((7, 70), (seen, dib));
                // Type.GetType("Mono.Runtime") is non-null only under Mono, and only there is
                // CreateControl expected to throw NotSupportedException.
                if (Type.GetType("Mono.Runtime") != null)
                    Assert.Throws<NotSupportedException>(() => ax.CreateControl()); // Mono: no ActiveX
            }
        }

        [Fact]
        public void ForwardsToAttachedControl()
        {
            var fake = new FakeControl();
            using (var ax = new TestAx())
            {
                // The transparent proxy is typed as _DFiScn, and every call made on it is routed
                // to FakeControl.Invoke.
                ax.Attach(fake.GetTransparentProxy());
                ax.ScanMode = 3;
                ax.FileName = "/tmp/scan.tif";
                int value = 5;
                // FakeControl returns GetCapability's default int 0 and multiplies its fourth, ref
                // argument: 5 comes back as 50.
                Assert.Equal(0, ax.GetCapability(1, 2, 3, ref value));
                Assert.Equal(((short)3, "/tmp/scan.tif", 50), (ax.ScanMode, ax.FileName, value));
                Assert.Equal("GetSourceName(1)", ax.GetSourceName(1));
                ax.Attach(null);
            }
        }

        [Fact]
        public void GuardsUntilControlAttached()
        {
            using (var ax = new TestAx())
            {
                // With a null instance, the getter, the setter and the method below must each hit
                // the wrapper's guard.
                ax.Attach(null);
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.ScanTo);
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.FileName1 = "a");
                int v = 0;
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.GetTriplet(1, 2, 3, ref v));
            }
        }

        /// <summary>Sets AxHost's private COM instance (what CreateHandle would create) and runs AttachInterfaces.
        /// Attach(null) before Dispose: AxHost releases the instance as a COM object.</summary>
        private class TestAx : AxFiScn
        {
            public void Attach(object control)
            {
                // The field is set first so that AttachInterfaces, run next, sees the new
                // instance.
                typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, control);
                AttachInterfaces();
            }
        }

        /// <summary>A managed stand-in for the device control: properties keep what is set, GetSourceName echoes
        /// its call, GetCapability multiplies its ref argument by 10; other calls return default values.</summary>
        private class FakeControl : RealProxy
        {
            /// <summary>
            /// Keys are property names without their get_/set_ prefix, so ScanMode's setter and
            /// getter share the key "ScanMode".
            /// </summary>
            private readonly Dictionary<string, object> props = new Dictionary<string, object>();

            public FakeControl() : base(typeof(_DFiScn)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                object[] args = call.Args;
                // Value-type returns start from their default, e.g. 0 for int; void and reference
                // returns start from null.
                object result = method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                // A get_ for a name never set leaves result null through TryGetValue, replacing
                // any value-type default.
                if (method.Name.StartsWith("set_")) props[method.Name.Substring(4)] = args[0];
                else if (method.Name.StartsWith("get_")) props.TryGetValue(method.Name.Substring(4), out result);
                else if (method.Name == "GetSourceName") result = $"GetSourceName({args[0]})";
                else if (method.Name == "GetCapability") args[3] = (int)args[3] * 10;
                // Passing args back as out arguments is what carries a changed ref value to the
                // caller.
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
        }
    }
}
