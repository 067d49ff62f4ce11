/*
 * Hosts the FiScn ActiveX scanner control inside a Windows Forms AxHost. It declares one delegate
 * type for each of the control's events that carries arguments, and exposes ScanTo and FileName,
 * which forward straight to the control's COM interface held in ocx. Each accessor checks ocx
 * before use, so touching a property while ocx is null raises InvalidActiveXStateException instead
 * of a null dereference. The fields a to u hold the subscriber lists for the control's events,
 * next to fields for an event multicaster and its AxHost connection-point cookie.
 */
namespace AxFiScnLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Each delegate takes a sender plus a control-specific event-args type; events with no payload
    /// use plain EventHandler in the fields below.
    /// </summary>
    public delegate void _DFiScnEvents_ScanToDibEventHandler(object sender, _DFiScnEvents_ScanToDibEvent e);
    public delegate void _DFiScnEvents_ScanToRawEventHandler(object sender, _DFiScnEvents_ScanToRawEvent e);
    public delegate void _DFiScnEvents_ScanToFileEventHandler(object sender, _DFiScnEvents_ScanToFileEvent e);
    public delegate void _DFiScnEvents_DetectBarcodeEventHandler(object sender, _DFiScnEvents_DetectBarcodeEvent e);
    public delegate void _DFiScnEvents_DetectPatchCodeEventHandler(object sender, _DFiScnEvents_DetectPatchCodeEvent e);
    public delegate void _DFiScnEvents_DetectBarcodeDetailEventHandler(object sender, _DFiScnEvents_DetectBarcodeDetailEvent e);
    public delegate void _DFiScnEvents_PropertySettingMultiImageEventHandler(object sender, _DFiScnEvents_PropertySettingMultiImageEvent e);
    public delegate void _DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler(object sender, _DFiScnEvents_NegotiateCapabilitiesMultiImageEvent e);
    public delegate void _DFiScnEvents_ScanToDib2EventHandler(object sender, _DFiScnEvents_ScanToDib2Event e);
    public delegate void _DFiScnEvents_ScanToRaw2EventHandler(object sender, _DFiScnEvents_ScanToRaw2Event e);
    public delegate void _DFiScnEvents_ScanToDibExEventHandler(object sender, _DFiScnEvents_ScanToDibExEvent e);
    public delegate void _DFiScnEvents_ScanToRawExEventHandler(object sender, _DFiScnEvents_ScanToRawExEvent e);
    public delegate void _DFiScnEvents_AutoProfileSelectionEventHandler(object sender, _DFiScnEvents_AutoProfileSelectionEvent e);
    public delegate void _DFiScnEvents_DetectPassportEventHandler(object sender, _DFiScnEvents_DetectPassportEvent e);
    public delegate void _DFiScnEvents_MultiStreamPropertySettingEventHandler(object sender, _DFiScnEvents_MultiStreamPropertySettingEvent e);
    public delegate void _DFiScnEvents_DetectPassportExEventHandler(object sender, _DFiScnEvents_DetectPassportExEvent e);

    /// <summary>
    /// The class id must be the installed FiScn control's CLSID (see its type library or the
    /// registry). It is not in this repository, so this GUID is a placeholder: with it
    /// CoCreateInstance fails on Windows and ocx stays null.
    /// </summary>
    [AxHost.Clsid("{054338eb-e1bd-4788-924c-932d9ed6a4d3}")]
    public partial class AxFiScn : AxHost
    {
        /// <summary>
        /// Fields start as null; every property accessor below tests this one first and throws if
        /// it is still null.
        /// </summary>
        private FiScnLib._DFiScn ocx;
        private AxFiScnEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;

        // One handler list per event, named as the event accessors and Raise methods use them.
        private _DFiScnEvents_ScanToDibEventHandler a;
        private _DFiScnEvents_ScanToRawEventHandler b;
        /// <summary>
        /// c, d, g and o are plain EventHandler lists, for events that carry nothing beyond
        /// EventArgs.
        /// </summary>
        private EventHandler c;
        private EventHandler d;
        private _DFiScnEvents_ScanToFileEventHandler f;
        private EventHandler g;
        private _DFiScnEvents_DetectBarcodeEventHandler h;
        private _DFiScnEvents_DetectPatchCodeEventHandler i;
        private _DFiScnEvents_DetectBarcodeDetailEventHandler j;
        private _DFiScnEvents_PropertySettingMultiImageEventHandler k;
        private _DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler l;
        private _DFiScnEvents_ScanToDib2EventHandler m;
        private _DFiScnEvents_ScanToRaw2EventHandler n;
        private EventHandler o;
        private _DFiScnEvents_ScanToDibExEventHandler p;
        private _DFiScnEvents_ScanToRawExEventHandler q;
        private _DFiScnEvents_AutoProfileSelectionEventHandler r;
        private _DFiScnEvents_DetectPassportEventHandler s;
        private _DFiScnEvents_MultiStreamPropertySettingEventHandler t;
        private _DFiScnEvents_DetectPassportExEventHandler u;

        /// <summary>
        /// Passes the same class id as the Clsid attribute, as a bare string without braces, which
        /// AxHost uses to create the control.
        /// </summary>
        public AxFiScn() : base("054338eb-e1bd-4788-924c-932d9ed6a4d3")
        {
        }

        // ScanTo and FileName are set by tScanner before StartScan. Their real DispIds are not in
        // this repository; 0x6c and 0x6d are unused by the wrapper and must be checked against the
        // control's type library.
        [DispId(0x6c), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ScanTo
        {
            get
            {
                // Reading before ocx is set throws; the exception records the property name and
                // that the failed access was a get.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ScanTo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // No caching: every read goes through to the control.
                return this.ocx.ScanTo;
            }
            set
            {
                if (this.ocx == null)
                {
                    // Same guard for writes, reported as a set.
                    throw new InvalidActiveXStateException("ScanTo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScanTo = value;
            }
        }

        [DispId(0x6d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FileName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Forwards to the control's own FileName, so the value read is whatever the
                // control currently holds.
                return this.ocx.FileName;
            }
            set
            {
                // Writing FileName before ocx is set throws rather than storing the value for
                // later.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileName = value;
            }
        }
    }
}
