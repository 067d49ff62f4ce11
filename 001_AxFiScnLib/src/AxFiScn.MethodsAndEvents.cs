/*
 * Wraps an ActiveX scanner control in a Windows Forms AxHost so that .NET code can call its
 * methods and receive its events. Every public method first checks that the typed control
 * interface ocx has been obtained. If not, it throws InvalidActiveXStateException; otherwise it
 * forwards its arguments unchanged and returns the control's result unchanged. AttachInterfaces
 * fills ocx from GetOcx, CreateSink connects an AxFiScnEventMulticaster built around this instance
 * to the control's event interface, and DetachSink breaks that connection; all three catch and
 * discard exceptions. The internal RaiseOn methods each invoke one stored delegate when it is
 * non-null, and the classes after AxFiScn carry each event's arguments as public fields.
 */
namespace AxFiScnLib
{
    using System;
    
    
    public partial class AxFiScn : System.Windows.Forms.AxHost
    {

        /// <summary>
        /// Custom accessors replace the default field-like event, so handlers are added to and
        /// removed from the delegate stored in u with a lock-free retry loop.
        /// RaiseOnDetectPassportEx at the end of the class reads the same field to fire them.
        /// </summary>
        public event _DFiScnEvents_DetectPassportExEventHandler DetectPassportEx
        {
            add
            {
                _DFiScnEvents_DetectPassportExEventHandler eventHolder;
                _DFiScnEvents_DetectPassportExEventHandler eventHandler;
                // Snapshot of the current delegate, which is null while no handler is attached;
                // the loop works from this snapshot rather than locking.
                eventHolder = this.u;
                _DFiScnEvents_DetectPassportExEventHandler handler;
                // Retries until no other thread changed u between the read and the swap. Example:
                // thread A reads null, thread B then stores handler H1, and A's CompareExchange
                // finds H1 instead of null. It returns H1, so A loops and combines its handler
                // with H1 instead of overwriting it.
                do
                {
                    eventHandler = eventHolder;
                    // Delegate.Combine builds a new multicast delegate and leaves the old one
                    // untouched. Combining with a null current value yields just value, and adding
                    // the same handler twice makes it run twice.
                    handler = ((_DFiScnEvents_DetectPassportExEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    // Stores handler only if u still equals the snapshot eventHandler. In every
                    // case it returns what u held before the call, and the loop condition compares
                    // that with the snapshot to detect a lost race.
                    eventHolder = System.Threading.Interlocked.CompareExchange(ref this.u, handler, eventHandler);
                }
                while ((eventHolder != eventHandler));
            }
            // Mirrors the add accessor with Delegate.Remove, so concurrent add and remove calls on
            // one instance cannot drop each other's changes.
            remove
            {
                _DFiScnEvents_DetectPassportExEventHandler eventHolder;
                _DFiScnEvents_DetectPassportExEventHandler eventHandler;
                eventHolder = this.u;
                _DFiScnEvents_DetectPassportExEventHandler handler;
                do
                {
                    eventHandler = eventHolder;
                    // Delegate.Remove takes out the last occurrence of value from the invocation
                    // list, and if value is absent the list comes back unchanged. Removing the
                    // only handler yields null, which makes RaiseOnDetectPassportEx skip the call.
                    handler = ((_DFiScnEvents_DetectPassportExEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    eventHolder = System.Threading.Interlocked.CompareExchange(ref this.u, handler, eventHandler);
                }
                while ((eventHolder != eventHandler));
            }
        }
        
        /// <summary>
        /// Returns the name the control reports for the template at index nSIpcTemplate. No range
        /// check against GetSIpcTemplateCount happens here, so out-of-range indexes are left to the
        /// control.
        /// </summary>
        public virtual System.String GetSIpcTemplateName(System.Int32 nSIpcTemplate)
        {
            // AttachInterfaces below assigns ocx; until that succeeds, this guard rejects the
            // call, and the same guard opens every public method in this class.
            if ((this.ocx == null))
            {
                // The exception carries the method name and MethodInvoke, so the caller can tell
                // which call was made without a live control interface.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSIpcTemplateName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The string goes back exactly as the control returned it; nothing here replaces a
            // null or empty result.
            System.String returnValue = this.ocx.GetSIpcTemplateName(nSIpcTemplate);
            return returnValue;
        }
        
        /// <summary>
        /// Forwards to the control's CancelScan and returns its integer untouched; CancelScan2
        /// further down calls a separate control method of that name.
        /// </summary>
        public virtual System.Int32 CancelScan()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CancelScan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.CancelScan();
            return returnValue;
        }
        
        /// <summary>
        /// StartMonitor and StopMonitor both take an hWnd value. This class keeps no record of
        /// which windows are being monitored, so pairing the two calls is left to the caller.
        /// </summary>
        public virtual System.Int32 StartMonitor(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartMonitor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.StartMonitor(hWnd);
            return returnValue;
        }
        
        public virtual System.Int32 StopMonitor(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopMonitor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.StopMonitor(hWnd);
            return returnValue;
        }
        
        /// <summary>
        /// Both ref arguments pass straight through, so any values the control writes land in the
        /// caller's variables; the returned integer is separate from them.
        /// </summary>
        public virtual System.Int32 GetScannerButtonStatus(ref System.Int32 lpButtonValue, ref System.Int32 lpFunctionValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetScannerButtonStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetScannerButtonStatus(ref lpButtonValue, ref lpFunctionValue);
            return returnValue;
        }
        
        /// <summary>
        /// The TWAIN template count, select and name methods have the same shape as the SIpc ones
        /// further down. Counts and indexes travel to and from the control without validation.
        /// </summary>
        public virtual System.Int32 GetTWAINTemplateCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTWAINTemplateCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetTWAINTemplateCount();
            return returnValue;
        }
        
        public virtual System.Int32 GetTWAINTemplateSelect()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTWAINTemplateSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetTWAINTemplateSelect();
            return returnValue;
        }
        
        /// <summary>
        /// Sets the selection on the control, and GetTWAINTemplateSelect reads it back from the
        /// control; no copy of the selection is cached in this class.
        /// </summary>
        public virtual System.Int32 SetTWAINTemplateSelect(System.Int32 nSIpcTemlate)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTWAINTemplateSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.SetTWAINTemplateSelect(nSIpcTemlate);
            return returnValue;
        }
        
        public virtual System.String GetTWAINTemplateName(System.Int32 nSIpcTemplate)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTWAINTemplateName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.String returnValue = this.ocx.GetTWAINTemplateName(nSIpcTemplate);
            return returnValue;
        }
        
        /// <summary>
        /// nGroup, nType and nMsg are 16-bit values forwarded in this order. lpItemValue is passed
        /// by reference, so the control both sees the caller's value and can write one back.
        /// </summary>
        public virtual System.Int32 SetTriplet(System.Int16 nGroup, System.Int16 nType, System.Int16 nMsg, ref System.Int32 lpItemValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTriplet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.SetTriplet(nGroup, nType, nMsg, ref lpItemValue);
            return returnValue;
        }
        
        /// <summary>
        /// Takes the same argument order as SetTriplet, with any value the control produces
        /// arriving in lpItemValue.
        /// </summary>
        public virtual System.Int32 GetTriplet(System.Int16 nGroup, System.Int16 nType, System.Int16 nMsg, ref System.Int32 lpItemValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTriplet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetTriplet(nGroup, nType, nMsg, ref lpItemValue);
            return returnValue;
        }
        
        /// <summary>
        /// Returns the control's Boolean for hWnd with no conversion or caching, so each call
        /// queries the control again.
        /// </summary>
        public virtual System.Boolean FeederLoaded(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FeederLoaded", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Boolean returnValue = this.ocx.FeederLoaded(hWnd);
            return returnValue;
        }
        
        /// <summary>
        /// OpenScanner2 calls a different control method from OpenScanner further down; both take
        /// hWnd and return the control's integer unchanged.
        /// </summary>
        public virtual System.Int32 OpenScanner2(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenScanner2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.OpenScanner2(hWnd);
            return returnValue;
        }
        
        public virtual System.Int32 CancelScan2()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CancelScan2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.CancelScan2();
            return returnValue;
        }
        
        /// <summary>
        /// Returns a single integer from the control, while GetHardwareStatus below also delivers
        /// consumables and scanner values through ref arguments.
        /// </summary>
        public virtual System.Int32 GetConsumablesStatus(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetConsumablesStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetConsumablesStatus(hWnd);
            return returnValue;
        }
        
        /// <summary>
        /// lpConsumablesStatus and lpScannerStatus are passed by reference, so the caller should
        /// read them after the call; their contents afterwards are whatever the control leaves
        /// there.
        /// </summary>
        public virtual System.Int32 GetHardwareStatus(System.Int32 hWnd, ref System.Int32 lpConsumablesStatus, ref System.Int32 lpScannerStatus)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHardwareStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetHardwareStatus(hWnd, ref lpConsumablesStatus, ref lpScannerStatus);
            return returnValue;
        }
        
        public virtual System.Int32 GetScannerStatus(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetScannerStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetScannerStatus(hWnd);
            return returnValue;
        }
        
        public virtual System.Boolean ScannerReady(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScannerReady", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Boolean returnValue = this.ocx.ScannerReady(hWnd);
            return returnValue;
        }
        
        /// <summary>
        /// nButtonStatus is forwarded with hWnd exactly as given; this wrapper does not check it
        /// against any set of allowed values.
        /// </summary>
        public virtual System.Int32 SetOperationPanelControl(System.Int32 hWnd, System.Int32 nButtonStatus)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetOperationPanelControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.SetOperationPanelControl(hWnd, nButtonStatus);
            return returnValue;
        }
        
        /// <summary>
        /// Returns nothing, so there is no result to pass back, but the null guard still throws
        /// when ocx has not been obtained.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// GetSourceCount, GetSourceName and GetSourceSelect read the control's source list.
        /// lSourceIndex is not checked against GetSourceCount here.
        /// </summary>
        public virtual System.Int32 GetSourceCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSourceCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetSourceCount();
            return returnValue;
        }
        
        public virtual System.String GetSourceName(System.Int32 lSourceIndex)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSourceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.String returnValue = this.ocx.GetSourceName(lSourceIndex);
            return returnValue;
        }
        
        public virtual System.Int32 GetSourceSelect()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSourceSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetSourceSelect();
            return returnValue;
        }
        
        /// <summary>
        /// Selects a source by name; the string goes to the control as is, with no trimming or null
        /// check.
        /// </summary>
        public virtual System.Int32 SelectSourceName(System.String sourceName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectSourceName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.SelectSourceName(sourceName);
            return returnValue;
        }
        
        public virtual System.String GetSerialNumber(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.String returnValue = this.ocx.GetSerialNumber(hWnd);
            return returnValue;
        }
        
        /// <summary>
        /// nIsPrint is a 16-bit value and printString the text, both forwarded in that order; the
        /// control's integer result is returned.
        /// </summary>
        public virtual System.Int32 SynchronousPrint(System.Int16 nIsPrint, System.String printString)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SynchronousPrint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.SynchronousPrint(nIsPrint, printString);
            return returnValue;
        }
        
        public virtual System.Boolean ScannerAvailable(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScannerAvailable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Boolean returnValue = this.ocx.ScannerAvailable(hWnd);
            return returnValue;
        }
        
        /// <summary>
        /// OpenScanner, CloseScanner, SelectSource, StartScan and the other hWnd methods below
        /// follow one pattern: hWnd goes to the control unchanged and the control's integer comes
        /// back unchanged.
        /// </summary>
        public virtual System.Int32 OpenScanner(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenScanner", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.OpenScanner(hWnd);
            return returnValue;
        }
        
        public virtual System.Int32 CloseScanner(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseScanner", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.CloseScanner(hWnd);
            return returnValue;
        }
        
        public virtual System.Int32 SelectSource(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectSource", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.SelectSource(hWnd);
            return returnValue;
        }
        
        public virtual System.Int32 StartScan(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartScan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.StartScan(hWnd);
            return returnValue;
        }
        
        public virtual System.Int32 SetupDataSourceProperties(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetupDataSourceProperties", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.SetupDataSourceProperties(hWnd);
            return returnValue;
        }
        
        public virtual System.Int32 CallEEPROMTool(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CallEEPROMTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.CallEEPROMTool(hWnd);
            return returnValue;
        }
        
        public virtual System.Int32 ClearPage(System.Int32 hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.ClearPage(hWnd);
            return returnValue;
        }
        
        /// <summary>
        /// SetCapability takes three values, while GetCapability below adds nMsg and returns its
        /// value through the ref lpItemValue instead of taking one in by value.
        /// </summary>
        public virtual System.Int32 SetCapability(System.Int16 nCap, System.Int16 nItemType, System.Int32 lItemValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCapability", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.SetCapability(nCap, nItemType, lItemValue);
            return returnValue;
        }
        
        public virtual System.Int32 GetCapability(System.Int16 nCap, System.Int16 nMsg, System.Int16 nItemType, ref System.Int32 lpItemValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCapability", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetCapability(nCap, nMsg, nItemType, ref lpItemValue);
            return returnValue;
        }
        
        /// <summary>
        /// The SIpc template methods mirror the TWAIN template methods above: count, read
        /// selection, set selection and name by index, each a single forward to ocx.
        /// </summary>
        public virtual System.Int32 GetSIpcTemplateCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSIpcTemplateCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetSIpcTemplateCount();
            return returnValue;
        }
        
        public virtual System.Int32 GetSIpcTemplateSelect()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSIpcTemplateSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.GetSIpcTemplateSelect();
            return returnValue;
        }
        
        public virtual System.Int32 SetSIpcTemplateSelect(System.Int32 nSIpcTemlate)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSIpcTemplateSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Int32 returnValue = this.ocx.SetSIpcTemplateSelect(nSIpcTemlate);
            return returnValue;
        }

        /// <summary>
        /// The AxHost base calls this override when it connects the control's events. The
        /// multicaster is constructed with this instance.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster must exist before the cookie is created, because the cookie
                // registers it as the sink object on the control's event interface.
                this.eventMulticaster = new AxFiScnEventMulticaster(this);
                // ConnectionPointCookie connects eventMulticaster to the connection point of ocx
                // for FiScnLib._DFiScnEvents and holds that connection for DetachSink. If this
                // throws, the exception is caught below and cookie keeps whatever value it held
                // before.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(FiScnLib._DFiScnEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The AxHost base calls this override to disconnect events. Any exception from Disconnect,
        /// including one from a cookie that was never assigned, is caught so teardown carries on.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// GetOcx returns the underlying ActiveX object, and the cast gives typed access through
        /// FiScnLib._DFiScn. If either step throws, the exception is discarded and ocx is left as
        /// it was, so the public methods keep throwing InvalidActiveXStateException while it is
        /// null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((FiScnLib._DFiScn)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The RaiseOn methods are internal, so only code in this assembly can call them. Each
        /// checks its delegate for null first, because invoking a null delegate throws
        /// NullReferenceException.
        /// </summary>
        internal void RaiseOnScanToDib(object sender, _DFiScnEvents_ScanToDibEvent e)
        {
            if ((this.a != null))
            {
                this.a(sender, e);
            }
        }

        internal void RaiseOnScanToRaw(object sender, _DFiScnEvents_ScanToRawEvent e)
        {
            if ((this.b != null))
            {
                this.b(sender, e);
            }
        }

        /// <summary>
        /// EventArgs-based events carry no data of their own; sender and e are forwarded as
        /// received.
        /// </summary>
        internal void RaiseOnDetectJobSeparator(object sender, System.EventArgs e)
        {
            if ((this.c != null))
            {
                this.c(sender, e);
            }
        }

        internal void RaiseOnNegotiateCapabilities(object sender, System.EventArgs e)
        {
            if ((this.d != null))
            {
                this.d(sender, e);
            }
        }

        internal void RaiseOnScanToFile(object sender, _DFiScnEvents_ScanToFileEvent e)
        {
            if ((this.f != null))
            {
                this.f(sender, e);
            }
        }

        internal void RaiseOnBeforeScan(object sender, System.EventArgs e)
        {
            if ((this.g != null))
            {
                this.g(sender, e);
            }
        }

        internal void RaiseOnDetectBarcode(object sender, _DFiScnEvents_DetectBarcodeEvent e)
        {
            if ((this.h != null))
            {
                this.h(sender, e);
            }
        }

        internal void RaiseOnDetectPatchCode(object sender, _DFiScnEvents_DetectPatchCodeEvent e)
        {
            if ((this.i != null))
            {
                this.i(sender, e);
            }
        }

        internal void RaiseOnDetectBarcodeDetail(object sender, _DFiScnEvents_DetectBarcodeDetailEvent e)
        {
            if ((this.j != null))
            {
                this.j(sender, e);
            }
        }

        internal void RaiseOnPropertySettingMultiImage(object sender, _DFiScnEvents_PropertySettingMultiImageEvent e)
        {
            if ((this.k != null))
            {
                this.k(sender, e);
            }
        }

        internal void RaiseOnNegotiateCapabilitiesMultiImage(object sender, _DFiScnEvents_NegotiateCapabilitiesMultiImageEvent e)
        {
            if ((this.l != null))
            {
                this.l(sender, e);
            }
        }

        internal void RaiseOnScanToDib2(object sender, _DFiScnEvents_ScanToDib2Event e)
        {
            if ((this.m != null))
            {
                this.m(sender, e);
            }
        }

        internal void RaiseOnScanToRaw2(object sender, _DFiScnEvents_ScanToRaw2Event e)
        {
            if ((this.n != null))
            {
                this.n(sender, e);
            }
        }

        /// <summary>
        /// Like the other EventArgs raisers, this passes e through unchanged, and nothing happens
        /// when no handler is attached.
        /// </summary>
        internal void RaiseOnPagePartition(object sender, System.EventArgs e)
        {
            if ((this.o != null))
            {
                this.o(sender, e);
            }
        }

        internal void RaiseOnScanToDibEx(object sender, _DFiScnEvents_ScanToDibExEvent e)
        {
            if ((this.p != null))
            {
                this.p(sender, e);
            }
        }

        internal void RaiseOnScanToRawEx(object sender, _DFiScnEvents_ScanToRawExEvent e)
        {
            if ((this.q != null))
            {
                this.q(sender, e);
            }
        }

        internal void RaiseOnAutoProfileSelection(object sender, _DFiScnEvents_AutoProfileSelectionEvent e)
        {
            if ((this.r != null))
            {
                this.r(sender, e);
            }
        }

        internal void RaiseOnDetectPassport(object sender, _DFiScnEvents_DetectPassportEvent e)
        {
            if ((this.s != null))
            {
                this.s(sender, e);
            }
        }

        internal void RaiseOnMultiStreamPropertySetting(object sender, _DFiScnEvents_MultiStreamPropertySettingEvent e)
        {
            if ((this.t != null))
            {
                this.t(sender, e);
            }
        }

        /// <summary>
        /// Fires the handlers stored in u by the DetectPassportEx accessors at the top of the
        /// class. Handlers in the invocation list run in order on the calling thread, and an
        /// exception from one stops the rest.
        /// </summary>
        internal void RaiseOnDetectPassportEx(object sender, _DFiScnEvents_DetectPassportExEvent e)
        {
            if ((this.u != null))
            {
                this.u(sender, e);
            }
        }
    }

    /// <summary>
    /// Holds the single int passed with the ScanToDib event. Its field is public and mutable, so a
    /// handler can change it after construction.
    /// </summary>
    public class _DFiScnEvents_ScanToDibEvent
    {
        
        public int hDib;
        
        public _DFiScnEvents_ScanToDibEvent(int hDib)
        {
            this.hDib = hDib;
        }
    }
    
    public class _DFiScnEvents_ScanToRawEvent
    {
        
        public short resolution;
        
        public int imageWidth;
        
        public int imageLength;
        
        public short bitPerPixel;
        
        public short compressionType;
        
        public int size;
        
        public int hRaw;
        
        /// <summary>
        /// Copies each argument into the field of the same name with no validation; size is not
        /// checked against imageWidth, imageLength or bitPerPixel.
        /// </summary>
        public _DFiScnEvents_ScanToRawEvent(short resolution, int imageWidth, int imageLength, short bitPerPixel, short compressionType, int size, int hRaw)
        {
            this.resolution = resolution;
            this.imageWidth = imageWidth;
            this.imageLength = imageLength;
            this.bitPerPixel = bitPerPixel;
            this.compressionType = compressionType;
            this.size = size;
            this.hRaw = hRaw;
        }
    }
    
    /// <summary>
    /// scanCount and fileName are stored as passed; nothing here rejects a null or empty fileName.
    /// </summary>
    public class _DFiScnEvents_ScanToFileEvent
    {
        
        public int scanCount;
        
        public string fileName;
        
        public _DFiScnEvents_ScanToFileEvent(int scanCount, string fileName)
        {
            this.scanCount = scanCount;
            this.fileName = fileName;
        }
    }
    
    public class _DFiScnEvents_DetectBarcodeEvent
    {
        
        public int readCount;
        
        public int barcodeType;
        
        public string barcodeText;
        
        public _DFiScnEvents_DetectBarcodeEvent(int readCount, int barcodeType, string barcodeText)
        {
            this.readCount = readCount;
            this.barcodeType = barcodeType;
            this.barcodeText = barcodeText;
        }
    }
    
    public class _DFiScnEvents_DetectPatchCodeEvent
    {
        
        public int readCount;
        
        public int patchCodeType;
        
        public _DFiScnEvents_DetectPatchCodeEvent(int readCount, int patchCodeType)
        {
            this.readCount = readCount;
            this.patchCodeType = patchCodeType;
        }
    }
    
    /// <summary>
    /// barcodeTextLength is stored separately from barcodeText and is never compared with
    /// barcodeText.Length.
    /// </summary>
    public class _DFiScnEvents_DetectBarcodeDetailEvent
    {
        
        public int readCount;
        
        public int barcodeCount;
        
        public int barcodeTotalCount;
        
        public int barcodeType;
        
        public int barcodeTextLength;
        
        public string barcodeText;
        
        public int barcodeX;
        
        public int barcodeY;
        
        public int barcodeRotation;
        
        public int barcodeConfidence;
        
        /// <summary>
        /// Ten values are assigned in declaration order, and barcodeCount is not checked against
        /// barcodeTotalCount.
        /// </summary>
        public _DFiScnEvents_DetectBarcodeDetailEvent(int readCount, int barcodeCount, int barcodeTotalCount, int barcodeType, int barcodeTextLength, string barcodeText, int barcodeX, int barcodeY, int barcodeRotation, int barcodeConfidence)
        {
            this.readCount = readCount;
            this.barcodeCount = barcodeCount;
            this.barcodeTotalCount = barcodeTotalCount;
            this.barcodeType = barcodeType;
            this.barcodeTextLength = barcodeTextLength;
            this.barcodeText = barcodeText;
            this.barcodeX = barcodeX;
            this.barcodeY = barcodeY;
            this.barcodeRotation = barcodeRotation;
            this.barcodeConfidence = barcodeConfidence;
        }
    }
    
    public class _DFiScnEvents_PropertySettingMultiImageEvent
    {
        
        public short streamCount;
        
        public short pageSide;
        
        public _DFiScnEvents_PropertySettingMultiImageEvent(short streamCount, short pageSide)
        {
            this.streamCount = streamCount;
            this.pageSide = pageSide;
        }
    }
    
    /// <summary>
    /// Five 16-bit values stored as passed; streamCount and pageSide come first, in the same order
    /// as PropertySettingMultiImageEvent.
    /// </summary>
    public class _DFiScnEvents_NegotiateCapabilitiesMultiImageEvent
    {
        
        public short streamCount;
        
        public short pageSide;
        
        public short pixelType;
        
        public short resolution;
        
        public short upperLowerDivision;
        
        public _DFiScnEvents_NegotiateCapabilitiesMultiImageEvent(short streamCount, short pageSide, short pixelType, short resolution, short upperLowerDivision)
        {
            this.streamCount = streamCount;
            this.pageSide = pageSide;
            this.pixelType = pixelType;
            this.resolution = resolution;
            this.upperLowerDivision = upperLowerDivision;
        }
    }
    
    /// <summary>
    /// Same shape as ScanToDibEvent, with the int field named dib instead of hDib.
    /// </summary>
    public class _DFiScnEvents_ScanToDib2Event
    {
        
        public int dib;
        
        public _DFiScnEvents_ScanToDib2Event(int dib)
        {
            this.dib = dib;
        }
    }
    
    /// <summary>
    /// Field layout matches ScanToRawEvent, with raw in place of hRaw.
    /// </summary>
    public class _DFiScnEvents_ScanToRaw2Event
    {
        
        public short resolution;
        
        public int imageWidth;
        
        public int imageLength;
        
        public short bitPerPixel;
        
        public short compressionType;
        
        public int size;
        
        public int raw;
        
        public _DFiScnEvents_ScanToRaw2Event(short resolution, int imageWidth, int imageLength, short bitPerPixel, short compressionType, int size, int raw)
        {
            this.resolution = resolution;
            this.imageWidth = imageWidth;
            this.imageLength = imageLength;
            this.bitPerPixel = bitPerPixel;
            this.compressionType = compressionType;
            this.size = size;
            this.raw = raw;
        }
    }
    
    /// <summary>
    /// dib is a long here while ScanToDib2Event holds an int, so values outside the 32-bit range
    /// reach handlers without narrowing.
    /// </summary>
    public class _DFiScnEvents_ScanToDibExEvent
    {
        
        public long dib;
        
        public _DFiScnEvents_ScanToDibExEvent(long dib)
        {
            this.dib = dib;
        }
    }
    
    public class _DFiScnEvents_ScanToRawExEvent
    {
        
        public short resolution;
        
        public int imageWidth;
        
        public int imageLength;
        
        public short bitPerPixel;
        
        public short compressionType;
        
        public int size;
        
        /// <summary>
        /// raw is the only field widened to long; size stays an int, so it cannot exceed
        /// Int32.MaxValue.
        /// </summary>
        public long raw;
        
        public _DFiScnEvents_ScanToRawExEvent(short resolution, int imageWidth, int imageLength, short bitPerPixel, short compressionType, int size, long raw)
        {
            this.resolution = resolution;
            this.imageWidth = imageWidth;
            this.imageLength = imageLength;
            this.bitPerPixel = bitPerPixel;
            this.compressionType = compressionType;
            this.size = size;
            this.raw = raw;
        }
    }
    
    /// <summary>
    /// distResult and the two names are stored as passed; either string may arrive null or empty.
    /// </summary>
    public class _DFiScnEvents_AutoProfileSelectionEvent
    {
        
        public int distResult;
        
        public string formName;
        
        public string profileName;
        
        public _DFiScnEvents_AutoProfileSelectionEvent(int distResult, string formName, string profileName)
        {
            this.distResult = distResult;
            this.formName = formName;
            this.profileName = profileName;
        }
    }
    
    /// <summary>
    /// A short result is followed by two rectangles, each given as left, top, right and bottom.
    /// Nothing checks that left is at most right or top at most bottom.
    /// </summary>
    public class _DFiScnEvents_DetectPassportEvent
    {
        
        public short result;
        
        public int firstLeft;
        
        public int firstTop;
        
        public int firstRight;
        
        public int firstBottom;
        
        public int secondLeft;
        
        public int secondTop;
        
        public int secondRight;
        
        public int secondBottom;
        
        public _DFiScnEvents_DetectPassportEvent(short result, int firstLeft, int firstTop, int firstRight, int firstBottom, int secondLeft, int secondTop, int secondRight, int secondBottom)
        {
            this.result = result;
            this.firstLeft = firstLeft;
            this.firstTop = firstTop;
            this.firstRight = firstRight;
            this.firstBottom = firstBottom;
            this.secondLeft = secondLeft;
            this.secondTop = secondTop;
            this.secondRight = secondRight;
            this.secondBottom = secondBottom;
        }
    }
    
    /// <summary>
    /// The constructor order is streamCount, pixelType, pageSide, which differs from
    /// PropertySettingMultiImageEvent's streamCount, pageSide order, so positional calls must
    /// follow this order.
    /// </summary>
    public class _DFiScnEvents_MultiStreamPropertySettingEvent
    {
        
        public short streamCount;
        
        public short pixelType;
        
        public short pageSide;
        
        public _DFiScnEvents_MultiStreamPropertySettingEvent(short streamCount, short pixelType, short pageSide)
        {
            this.streamCount = streamCount;
            this.pixelType = pixelType;
            this.pageSide = pageSide;
        }
    }
    
    /// <summary>
    /// Extends the DetectPassportEvent layout with a third rectangle, keeping the same names and
    /// order for the first two.
    /// </summary>
    public class _DFiScnEvents_DetectPassportExEvent
    {
        
        public short result;
        
        public int firstLeft;
        
        public int firstTop;
        
        public int firstRight;
        
        public int firstBottom;
        
        public int secondLeft;
        
        public int secondTop;
        
        public int secondRight;
        
        public int secondBottom;
        
        public int thirdLeft;
        
        public int thirdTop;
        
        public int thirdRight;
        
        public int thirdBottom;
        
        /// <summary>
        /// Thirteen arguments are assigned in declaration order. Swapping any two int coordinates
        /// still compiles, so positional calls must match this exact order.
        /// </summary>
        public _DFiScnEvents_DetectPassportExEvent(short result, int firstLeft, int firstTop, int firstRight, int firstBottom, int secondLeft, int secondTop, int secondRight, int secondBottom, int thirdLeft, int thirdTop, int thirdRight, int thirdBottom)
        {
            this.result = result;
            this.firstLeft = firstLeft;
            this.firstTop = firstTop;
            this.firstRight = firstRight;
            this.firstBottom = firstBottom;
            this.secondLeft = secondLeft;
            this.secondTop = secondTop;
            this.secondRight = secondRight;
            this.secondBottom = secondBottom;
            this.thirdLeft = thirdLeft;
            this.thirdTop = thirdTop;
            this.thirdRight = thirdRight;
            this.thirdBottom = thirdBottom;
        }
    }
}
