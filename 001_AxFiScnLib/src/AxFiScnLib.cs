/*
 * Forwards a group of int, short and string properties to the object held in ocx, and keeps a
 * multicast handler chain for each of a series of events on this ActiveX host. Every property
 * follows one pattern: check that ocx is non-null, throw InvalidActiveXStateException naming the
 * property and the access kind if it is not, then pass the value straight through with no
 * conversion or validation. Every event stores its handlers in its own single-letter delegate
 * field and updates that field with a compare-and-swap retry loop, so concurrent subscribe and
 * unsubscribe calls do not lose each other's changes. Reading or writing a property therefore
 * needs ocx to be set first. Adding or removing handlers never touches ocx and works even while it
 * is null.
 */
namespace AxFiScnLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class AxFiScn : AxHost
    {
        /// <summary>
        /// DispId 0xeb (235) fixes the dispatch identifier this property is matched by through COM
        /// automation. Hidden stops the Windows Forms designer from writing the value into
        /// generated initialization code, so it can only be set from code. The properties below
        /// take consecutive IDs, 0xeb through 0xf6, one per property in declaration order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xeb)]
        public virtual int MRZType
        {
            // Reads the value from ocx on every access. Nothing is cached in this wrapper, so
            // there is no local copy that could fall out of step with ocx.
            get
            {
                // Guard against an unset ocx. Without it, the next line would fail with a
                // NullReferenceException instead of an InvalidActiveXStateException that names
                // MRZType and PropertyGet as the failing access.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MRZType", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MRZType;
            }
            // The setter mirrors the getter. It uses the same null guard but reports PropertySet,
            // so a caller can tell a failed write from a failed read by the exception's invoke
            // kind.
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MRZType", ActiveXInvokeKind.PropertySet);
                }
                // The value goes to ocx unchanged. This wrapper does no range check, so any int,
                // negative numbers included, is handed on as is.
                this.ocx.MRZType = value;
            }
        }

        /// <summary>
        /// DispId 0xec (236). The property is typed short, so an int from the caller must be cast,
        /// and only values from -32768 to 32767 can be passed.
        /// </summary>
        [DispId(0xec), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MultiStreamFileNameMode
        {
            // Same read path as MRZType: no caching, one call into ocx per read.
            get
            {
                if (this.ocx == null)
                {
                    // The string passed is the public property name, so the exception identifies
                    // MultiStreamFileNameMode rather than a generic ActiveX failure.
                    throw new InvalidActiveXStateException("MultiStreamFileNameMode", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MultiStreamFileNameMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MultiStreamFileNameMode", ActiveXInvokeKind.PropertySet);
                }
                // Forwarded without checking that the short lies in any particular range.
                // Accepting or rejecting the value is left to ocx.
                this.ocx.MultiStreamFileNameMode = value;
            }
        }

        /// <summary>
        /// DispId 0xed (237). The first of three string properties with an identical shape,
        /// FileName1 to FileName3, each with its own DispId.
        /// </summary>
        [DispId(0xed), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FileName1
        {
            get
            {
                // A null ocx is checked before anything else, so the getter never returns a
                // default string when ocx is unset. It throws instead.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileName1", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileName1;
            }
            // Neither accessor inspects the string. A null or empty value is forwarded exactly as
            // given.
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileName1", ActiveXInvokeKind.PropertySet);
                }
                // Assigning here does not change FileName2 or FileName3. Each name has its own
                // property on ocx.
                this.ocx.FileName1 = value;
            }
        }

        /// <summary>
        /// DispId 0xee (238). Same null-guard-then-forward shape as FileName1.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xee)]
        public virtual string FileName2
        {
            get
            {
                // The read guard reports PropertyGet with the name FileName2, matching the
                // property the caller actually touched.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileName2", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileName2;
            }
            set
            {
                // The write guard reports PropertySet. Nothing is written anywhere when ocx is
                // null.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileName2", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileName2 = value;
            }
        }

        /// <summary>
        /// DispId 0xef (239), the last of the three file-name strings.
        /// </summary>
        [DispId(0xef), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FileName3
        {
            get
            {
                if (this.ocx == null)
                {
                    // Throwing here rather than returning null keeps an unset ocx from looking
                    // like an empty file name to the caller.
                    throw new InvalidActiveXStateException("FileName3", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileName3;
            }
            set
            {
                if (this.ocx == null)
                {
                    // Same guard for the write path.
                    throw new InvalidActiveXStateException("FileName3", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileName3 = value;
            }
        }

        /// <summary>
        /// This DispId is written in decimal. 240 equals 0xf0, so it continues the sequence between
        /// FileName3 (0xef) and FileCounter2 (0xf1).
        /// </summary>
        [DispId(240), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FileCounter1
        {
            get
            {
                // The null check runs before the read, so no value is returned while ocx is unset.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileCounter1", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileCounter1;
            }
            set
            {
                // The int is passed through unchanged, with no clamping or overflow handling in
                // this wrapper.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileCounter1", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileCounter1 = value;
            }
        }

        /// <summary>
        /// DispId 0xf1 (241). Same pattern as FileCounter1, for the second counter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xf1)]
        public virtual int FileCounter2
        {
            get
            {
                // The guard names FileCounter2, so the exception message points at this property
                // and not at FileCounter1 or FileCounter3.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileCounter2", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileCounter2;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileCounter2", ActiveXInvokeKind.PropertySet);
                }
                // Writing this counter leaves the other two counters untouched. Each has its own
                // setter on ocx.
                this.ocx.FileCounter2 = value;
            }
        }

        /// <summary>
        /// DispId 0xf2 (242), the third int counter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xf2)]
        public virtual int FileCounter3
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileCounter3", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileCounter3;
            }
            set
            {
                // A set on a null ocx throws before any assignment, so a failed write has no
                // partial effect.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FileCounter3", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileCounter3 = value;
            }
        }

        /// <summary>
        /// DispId 0xf3 (243). Typed short, like the other EndorserCount properties that follow.
        /// </summary>
        [DispId(0xf3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short EndorserCountStepEx
        {
            get
            {
                // Same getter guard as the other properties. InvalidActiveXStateException carries
                // the property name and PropertyGet.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndorserCountStepEx", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndorserCountStepEx;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndorserCountStepEx", ActiveXInvokeKind.PropertySet);
                }
                // Forwarded as a short. A negative value is not rejected here.
                this.ocx.EndorserCountStepEx = value;
            }
        }

        /// <summary>
        /// DispId 0xf4 (244).
        /// </summary>
        [DispId(0xf4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short EndorserCountInterval
        {
            get
            {
                if (this.ocx == null)
                {
                    // The exception's first argument is the public property name, kept in step
                    // with the property by hand.
                    throw new InvalidActiveXStateException("EndorserCountInterval", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndorserCountInterval;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndorserCountInterval", ActiveXInvokeKind.PropertySet);
                }
                // No relationship to EndorserCountIntervalIndex or EndorserCountStepEx is enforced
                // in this wrapper. Each value is set independently.
                this.ocx.EndorserCountInterval = value;
            }
        }

        /// <summary>
        /// DispId 0xf5 (245).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xf5)]
        public virtual short EndorserCountIntervalIndex
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndorserCountIntervalIndex", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndorserCountIntervalIndex;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndorserCountIntervalIndex", ActiveXInvokeKind.PropertySet);
                }
                // Passed through unchanged, with no bounds check against any interval list.
                this.ocx.EndorserCountIntervalIndex = value;
            }
        }

        /// <summary>
        /// DispId 0xf6 (246), the last and highest ID in the property run.
        /// </summary>
        [DispId(0xf6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ManualFeedMode
        {
            get
            {
                if (this.ocx == null)
                {
                    // Same null guard as every other property here.
                    throw new InvalidActiveXStateException("ManualFeedMode", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ManualFeedMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ManualFeedMode", ActiveXInvokeKind.PropertySet);
                }
                // The short goes to ocx as given. Any accepted set of modes is not checked in this
                // wrapper.
                this.ocx.ManualFeedMode = value;
            }
        }

        /// <summary>
        /// Uses custom add/remove accessors instead of a field-like event. The handler chain lives
        /// in this.a and is replaced as a whole, without a lock. Delegate.Combine and
        /// Delegate.Remove return new delegate instances and leave the existing one unchanged,
        /// which is what makes swapping in a complete new chain possible.
        /// </summary>
        public event _DFiScnEvents_ScanToDibEventHandler ScanToDib
        {
            add
            {
                // scanToDibEvent is the snapshot the new chain is built from. handler2 carries the
                // most recent value seen in the field.
                _DFiScnEvents_ScanToDibEventHandler scanToDibEvent;
                _DFiScnEvents_ScanToDibEventHandler handler2 = this.a;
                // The loop ends only when the exchange succeeds, meaning the value returned equals
                // the snapshot the new chain was built from.
                do
                {
                    scanToDibEvent = handler2;
                    // Combine appends value after the snapshot's handlers. With an empty snapshot
                    // (null) the result is just value, and combining a null value leaves the chain
                    // as it was.
                    _DFiScnEvents_ScanToDibEventHandler handler3 = (_DFiScnEvents_ScanToDibEventHandler) Delegate.Combine(scanToDibEvent, value);
                    // CompareExchange writes handler3 only if the field still holds the snapshot,
                    // and it returns what the field held. Example: thread A snapshots H1 and
                    // builds H1+X, while thread B stores H1+Y. A's exchange then finds H1+Y
                    // instead of H1, so nothing is written and handler2 becomes H1+Y. The loop
                    // rebuilds H1+Y+X, so both subscriptions survive.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToDibEventHandler>(ref this.a, handler3, scanToDibEvent);
                }
                while (handler2 != scanToDibEvent);
            }
            // Removal runs the same retry loop, with Delegate.Remove in place of Combine.
            remove
            {
                _DFiScnEvents_ScanToDibEventHandler scanToDibEvent;
                _DFiScnEvents_ScanToDibEventHandler handler2 = this.a;
                do
                {
                    scanToDibEvent = handler2;
                    // Remove takes out the last occurrence of value's invocation list. From H1, X,
                    // H1, removing H1 leaves H1, X. If value is not present, the snapshot comes
                    // back unchanged. Removing the only handler yields null, which leaves the
                    // event with no subscribers.
                    _DFiScnEvents_ScanToDibEventHandler handler3 = (_DFiScnEvents_ScanToDibEventHandler) Delegate.Remove(scanToDibEvent, value);
                    // If another thread changed the field first, the loop retries against the
                    // newer chain. This removal therefore does not undo a concurrent add.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToDibEventHandler>(ref this.a, handler3, scanToDibEvent);
                }
                while (handler2 != scanToDibEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.b. Each event has its own field, so a ScanToRaw handler never
        /// joins the ScanToDib chain, even though both accessors run identical code.
        /// </summary>
        public event _DFiScnEvents_ScanToRawEventHandler ScanToRaw
        {
            add
            {
                _DFiScnEvents_ScanToRawEventHandler scanToRawEvent;
                _DFiScnEvents_ScanToRawEventHandler handler2 = this.b;
                do
                {
                    scanToRawEvent = handler2;
                    // The cast back to the specific handler type is needed because
                    // Delegate.Combine is declared to return Delegate. Both inputs share this
                    // type, and a null result casts to null.
                    _DFiScnEvents_ScanToRawEventHandler handler3 = (_DFiScnEvents_ScanToRawEventHandler) Delegate.Combine(scanToRawEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToRawEventHandler>(ref this.b, handler3, scanToRawEvent);
                }
                while (handler2 != scanToRawEvent);
            }
            remove
            {
                _DFiScnEvents_ScanToRawEventHandler scanToRawEvent;
                _DFiScnEvents_ScanToRawEventHandler handler2 = this.b;
                do
                {
                    scanToRawEvent = handler2;
                    // Same last-occurrence removal as ScanToDib, applied to this.b.
                    _DFiScnEvents_ScanToRawEventHandler handler3 = (_DFiScnEvents_ScanToRawEventHandler) Delegate.Remove(scanToRawEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToRawEventHandler>(ref this.b, handler3, scanToRawEvent);
                }
                while (handler2 != scanToRawEvent);
            }
        }

        /// <summary>
        /// Uses the standard EventHandler (sender, EventArgs) signature rather than a dedicated
        /// delegate type. The chain is held in this.c.
        /// </summary>
        public event EventHandler DetectJobSeparator
        {
            add
            {
                EventHandler detectJobSeparatorEvent;
                EventHandler handler2 = this.c;
                do
                {
                    detectJobSeparatorEvent = handler2;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(detectJobSeparatorEvent, value);
                    // The retry rule is the same as above: the write counts only if this.c still
                    // equals the snapshot.
                    handler2 = Interlocked.CompareExchange<EventHandler>(ref this.c, handler3, detectJobSeparatorEvent);
                }
                while (handler2 != detectJobSeparatorEvent);
            }
            remove
            {
                EventHandler detectJobSeparatorEvent;
                EventHandler handler2 = this.c;
                do
                {
                    detectJobSeparatorEvent = handler2;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(detectJobSeparatorEvent, value);
                    handler2 = Interlocked.CompareExchange<EventHandler>(ref this.c, handler3, detectJobSeparatorEvent);
                }
                while (handler2 != detectJobSeparatorEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.d. Like DetectJobSeparator, its signature carries no
        /// event-specific arguments.
        /// </summary>
        public event EventHandler NegotiateCapabilities
        {
            add
            {
                EventHandler negotiateCapabilitiesEvent;
                EventHandler handler2 = this.d;
                do
                {
                    negotiateCapabilitiesEvent = handler2;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(negotiateCapabilitiesEvent, value);
                    // A failed exchange returns the newer chain in handler2, and the loop rebuilds
                    // from it.
                    handler2 = Interlocked.CompareExchange<EventHandler>(ref this.d, handler3, negotiateCapabilitiesEvent);
                }
                while (handler2 != negotiateCapabilitiesEvent);
            }
            remove
            {
                EventHandler negotiateCapabilitiesEvent;
                EventHandler handler2 = this.d;
                do
                {
                    negotiateCapabilitiesEvent = handler2;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(negotiateCapabilitiesEvent, value);
                    handler2 = Interlocked.CompareExchange<EventHandler>(ref this.d, handler3, negotiateCapabilitiesEvent);
                }
                while (handler2 != negotiateCapabilitiesEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.f, with its own _DFiScnEvents_ScanToFileEventHandler type.
        /// </summary>
        public event _DFiScnEvents_ScanToFileEventHandler ScanToFile
        {
            add
            {
                _DFiScnEvents_ScanToFileEventHandler scanToFileEvent;
                _DFiScnEvents_ScanToFileEventHandler handler2 = this.f;
                do
                {
                    scanToFileEvent = handler2;
                    _DFiScnEvents_ScanToFileEventHandler handler3 = (_DFiScnEvents_ScanToFileEventHandler) Delegate.Combine(scanToFileEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToFileEventHandler>(ref this.f, handler3, scanToFileEvent);
                }
                while (handler2 != scanToFileEvent);
            }
            remove
            {
                _DFiScnEvents_ScanToFileEventHandler scanToFileEvent;
                _DFiScnEvents_ScanToFileEventHandler handler2 = this.f;
                do
                {
                    scanToFileEvent = handler2;
                    _DFiScnEvents_ScanToFileEventHandler handler3 = (_DFiScnEvents_ScanToFileEventHandler) Delegate.Remove(scanToFileEvent, value);
                    // Removing a handler that was never added leaves this.f as it was, because
                    // Remove returns the snapshot unchanged.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToFileEventHandler>(ref this.f, handler3, scanToFileEvent);
                }
                while (handler2 != scanToFileEvent);
            }
        }

        /// <summary>
        /// Plain EventHandler again, with the chain in this.g.
        /// </summary>
        public event EventHandler BeforeScan
        {
            add
            {
                EventHandler beforeScanEvent;
                EventHandler handler2 = this.g;
                do
                {
                    beforeScanEvent = handler2;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(beforeScanEvent, value);
                    // Combine with a null snapshot yields value alone, so the first subscriber
                    // simply becomes the chain.
                    handler2 = Interlocked.CompareExchange<EventHandler>(ref this.g, handler3, beforeScanEvent);
                }
                while (handler2 != beforeScanEvent);
            }
            remove
            {
                EventHandler beforeScanEvent;
                EventHandler handler2 = this.g;
                do
                {
                    beforeScanEvent = handler2;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(beforeScanEvent, value);
                    handler2 = Interlocked.CompareExchange<EventHandler>(ref this.g, handler3, beforeScanEvent);
                }
                while (handler2 != beforeScanEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.h.
        /// </summary>
        public event _DFiScnEvents_DetectBarcodeEventHandler DetectBarcode
        {
            add
            {
                _DFiScnEvents_DetectBarcodeEventHandler detectBarcodeEvent;
                _DFiScnEvents_DetectBarcodeEventHandler handler2 = this.h;
                do
                {
                    detectBarcodeEvent = handler2;
                    _DFiScnEvents_DetectBarcodeEventHandler handler3 = (_DFiScnEvents_DetectBarcodeEventHandler) Delegate.Combine(detectBarcodeEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_DetectBarcodeEventHandler>(ref this.h, handler3, detectBarcodeEvent);
                }
                while (handler2 != detectBarcodeEvent);
            }
            // Removal follows the same compare-and-swap loop against this.h.
            remove
            {
                _DFiScnEvents_DetectBarcodeEventHandler detectBarcodeEvent;
                _DFiScnEvents_DetectBarcodeEventHandler handler2 = this.h;
                do
                {
                    detectBarcodeEvent = handler2;
                    _DFiScnEvents_DetectBarcodeEventHandler handler3 = (_DFiScnEvents_DetectBarcodeEventHandler) Delegate.Remove(detectBarcodeEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_DetectBarcodeEventHandler>(ref this.h, handler3, detectBarcodeEvent);
                }
                while (handler2 != detectBarcodeEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.i.
        /// </summary>
        public event _DFiScnEvents_DetectPatchCodeEventHandler DetectPatchCode
        {
            add
            {
                _DFiScnEvents_DetectPatchCodeEventHandler detectPatchCodeEvent;
                _DFiScnEvents_DetectPatchCodeEventHandler handler2 = this.i;
                do
                {
                    detectPatchCodeEvent = handler2;
                    _DFiScnEvents_DetectPatchCodeEventHandler handler3 = (_DFiScnEvents_DetectPatchCodeEventHandler) Delegate.Combine(detectPatchCodeEvent, value);
                    // Concurrent adds on this field serialize through the retry loop rather than
                    // through a lock.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_DetectPatchCodeEventHandler>(ref this.i, handler3, detectPatchCodeEvent);
                }
                while (handler2 != detectPatchCodeEvent);
            }
            remove
            {
                _DFiScnEvents_DetectPatchCodeEventHandler detectPatchCodeEvent;
                _DFiScnEvents_DetectPatchCodeEventHandler handler2 = this.i;
                do
                {
                    detectPatchCodeEvent = handler2;
                    _DFiScnEvents_DetectPatchCodeEventHandler handler3 = (_DFiScnEvents_DetectPatchCodeEventHandler) Delegate.Remove(detectPatchCodeEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_DetectPatchCodeEventHandler>(ref this.i, handler3, detectPatchCodeEvent);
                }
                while (handler2 != detectPatchCodeEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.j, separate from DetectBarcode's field this.h. Subscribing to
        /// one does not subscribe to the other.
        /// </summary>
        public event _DFiScnEvents_DetectBarcodeDetailEventHandler DetectBarcodeDetail
        {
            add
            {
                _DFiScnEvents_DetectBarcodeDetailEventHandler detectBarcodeDetailEvent;
                _DFiScnEvents_DetectBarcodeDetailEventHandler handler2 = this.j;
                do
                {
                    detectBarcodeDetailEvent = handler2;
                    _DFiScnEvents_DetectBarcodeDetailEventHandler handler3 = (_DFiScnEvents_DetectBarcodeDetailEventHandler) Delegate.Combine(detectBarcodeDetailEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_DetectBarcodeDetailEventHandler>(ref this.j, handler3, detectBarcodeDetailEvent);
                }
                while (handler2 != detectBarcodeDetailEvent);
            }
            remove
            {
                _DFiScnEvents_DetectBarcodeDetailEventHandler detectBarcodeDetailEvent;
                _DFiScnEvents_DetectBarcodeDetailEventHandler handler2 = this.j;
                do
                {
                    detectBarcodeDetailEvent = handler2;
                    _DFiScnEvents_DetectBarcodeDetailEventHandler handler3 = (_DFiScnEvents_DetectBarcodeDetailEventHandler) Delegate.Remove(detectBarcodeDetailEvent, value);
                    // The exchange succeeds only against the exact snapshot instance, compared by
                    // reference.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_DetectBarcodeDetailEventHandler>(ref this.j, handler3, detectBarcodeDetailEvent);
                }
                while (handler2 != detectBarcodeDetailEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.k.
        /// </summary>
        public event _DFiScnEvents_PropertySettingMultiImageEventHandler PropertySettingMultiImage
        {
            add
            {
                _DFiScnEvents_PropertySettingMultiImageEventHandler propertySettingMultiImageEvent;
                _DFiScnEvents_PropertySettingMultiImageEventHandler handler2 = this.k;
                do
                {
                    propertySettingMultiImageEvent = handler2;
                    _DFiScnEvents_PropertySettingMultiImageEventHandler handler3 = (_DFiScnEvents_PropertySettingMultiImageEventHandler) Delegate.Combine(propertySettingMultiImageEvent, value);
                    // Handlers are invoked in the order they were added, because Combine appends
                    // after the existing ones.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_PropertySettingMultiImageEventHandler>(ref this.k, handler3, propertySettingMultiImageEvent);
                }
                while (handler2 != propertySettingMultiImageEvent);
            }
            remove
            {
                _DFiScnEvents_PropertySettingMultiImageEventHandler propertySettingMultiImageEvent;
                _DFiScnEvents_PropertySettingMultiImageEventHandler handler2 = this.k;
                do
                {
                    propertySettingMultiImageEvent = handler2;
                    _DFiScnEvents_PropertySettingMultiImageEventHandler handler3 = (_DFiScnEvents_PropertySettingMultiImageEventHandler) Delegate.Remove(propertySettingMultiImageEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_PropertySettingMultiImageEventHandler>(ref this.k, handler3, propertySettingMultiImageEvent);
                }
                while (handler2 != propertySettingMultiImageEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.l, separate from NegotiateCapabilities in this.d, which uses
        /// plain EventHandler instead of a dedicated delegate type.
        /// </summary>
        public event _DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler NegotiateCapabilitiesMultiImage
        {
            add
            {
                _DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler negotiateCapabilitiesMultiImageEvent;
                _DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler handler2 = this.l;
                do
                {
                    negotiateCapabilitiesMultiImageEvent = handler2;
                    _DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler handler3 = (_DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler) Delegate.Combine(negotiateCapabilitiesMultiImageEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler>(ref this.l, handler3, negotiateCapabilitiesMultiImageEvent);
                }
                while (handler2 != negotiateCapabilitiesMultiImageEvent);
            }
            remove
            {
                _DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler negotiateCapabilitiesMultiImageEvent;
                _DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler handler2 = this.l;
                do
                {
                    negotiateCapabilitiesMultiImageEvent = handler2;
                    _DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler handler3 = (_DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler) Delegate.Remove(negotiateCapabilitiesMultiImageEvent, value);
                    // The removal keeps retrying until no other thread has changed this.l between
                    // its read and its exchange.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_NegotiateCapabilitiesMultiImageEventHandler>(ref this.l, handler3, negotiateCapabilitiesMultiImageEvent);
                }
                while (handler2 != negotiateCapabilitiesMultiImageEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.m. Its delegate type differs from ScanToDib's, so handlers for
        /// one cannot be registered on the other.
        /// </summary>
        public event _DFiScnEvents_ScanToDib2EventHandler ScanToDib2
        {
            add
            {
                _DFiScnEvents_ScanToDib2EventHandler scanToDib2Event;
                _DFiScnEvents_ScanToDib2EventHandler handler2 = this.m;
                do
                {
                    scanToDib2Event = handler2;
                    _DFiScnEvents_ScanToDib2EventHandler handler3 = (_DFiScnEvents_ScanToDib2EventHandler) Delegate.Combine(scanToDib2Event, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToDib2EventHandler>(ref this.m, handler3, scanToDib2Event);
                }
                while (handler2 != scanToDib2Event);
            }
            remove
            {
                _DFiScnEvents_ScanToDib2EventHandler scanToDib2Event;
                _DFiScnEvents_ScanToDib2EventHandler handler2 = this.m;
                do
                {
                    scanToDib2Event = handler2;
                    _DFiScnEvents_ScanToDib2EventHandler handler3 = (_DFiScnEvents_ScanToDib2EventHandler) Delegate.Remove(scanToDib2Event, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToDib2EventHandler>(ref this.m, handler3, scanToDib2Event);
                }
                while (handler2 != scanToDib2Event);
            }
        }

        /// <summary>
        /// The chain is held in this.n, with its own delegate type distinct from ScanToRaw's.
        /// </summary>
        public event _DFiScnEvents_ScanToRaw2EventHandler ScanToRaw2
        {
            add
            {
                _DFiScnEvents_ScanToRaw2EventHandler scanToRaw2Event;
                _DFiScnEvents_ScanToRaw2EventHandler handler2 = this.n;
                do
                {
                    scanToRaw2Event = handler2;
                    _DFiScnEvents_ScanToRaw2EventHandler handler3 = (_DFiScnEvents_ScanToRaw2EventHandler) Delegate.Combine(scanToRaw2Event, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToRaw2EventHandler>(ref this.n, handler3, scanToRaw2Event);
                }
                while (handler2 != scanToRaw2Event);
            }
            remove
            {
                _DFiScnEvents_ScanToRaw2EventHandler scanToRaw2Event;
                _DFiScnEvents_ScanToRaw2EventHandler handler2 = this.n;
                do
                {
                    scanToRaw2Event = handler2;
                    _DFiScnEvents_ScanToRaw2EventHandler handler3 = (_DFiScnEvents_ScanToRaw2EventHandler) Delegate.Remove(scanToRaw2Event, value);
                    // Same removal rules: last occurrence taken out, and null once the last
                    // handler goes.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToRaw2EventHandler>(ref this.n, handler3, scanToRaw2Event);
                }
                while (handler2 != scanToRaw2Event);
            }
        }

        /// <summary>
        /// Plain EventHandler, with the chain held in this.o.
        /// </summary>
        public event EventHandler PagePartition
        {
            add
            {
                EventHandler pagePartitionEvent;
                EventHandler handler2 = this.o;
                do
                {
                    pagePartitionEvent = handler2;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(pagePartitionEvent, value);
                    handler2 = Interlocked.CompareExchange<EventHandler>(ref this.o, handler3, pagePartitionEvent);
                }
                while (handler2 != pagePartitionEvent);
            }
            remove
            {
                EventHandler pagePartitionEvent;
                EventHandler handler2 = this.o;
                do
                {
                    pagePartitionEvent = handler2;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(pagePartitionEvent, value);
                    handler2 = Interlocked.CompareExchange<EventHandler>(ref this.o, handler3, pagePartitionEvent);
                }
                while (handler2 != pagePartitionEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.p.
        /// </summary>
        public event _DFiScnEvents_ScanToDibExEventHandler ScanToDibEx
        {
            add
            {
                _DFiScnEvents_ScanToDibExEventHandler scanToDibExEvent;
                _DFiScnEvents_ScanToDibExEventHandler handler2 = this.p;
                do
                {
                    scanToDibExEvent = handler2;
                    _DFiScnEvents_ScanToDibExEventHandler handler3 = (_DFiScnEvents_ScanToDibExEventHandler) Delegate.Combine(scanToDibExEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToDibExEventHandler>(ref this.p, handler3, scanToDibExEvent);
                }
                while (handler2 != scanToDibExEvent);
            }
            remove
            {
                _DFiScnEvents_ScanToDibExEventHandler scanToDibExEvent;
                _DFiScnEvents_ScanToDibExEventHandler handler2 = this.p;
                do
                {
                    scanToDibExEvent = handler2;
                    _DFiScnEvents_ScanToDibExEventHandler handler3 = (_DFiScnEvents_ScanToDibExEventHandler) Delegate.Remove(scanToDibExEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToDibExEventHandler>(ref this.p, handler3, scanToDibExEvent);
                }
                while (handler2 != scanToDibExEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.q.
        /// </summary>
        public event _DFiScnEvents_ScanToRawExEventHandler ScanToRawEx
        {
            add
            {
                _DFiScnEvents_ScanToRawExEventHandler scanToRawExEvent;
                _DFiScnEvents_ScanToRawExEventHandler handler2 = this.q;
                do
                {
                    scanToRawExEvent = handler2;
                    _DFiScnEvents_ScanToRawExEventHandler handler3 = (_DFiScnEvents_ScanToRawExEventHandler) Delegate.Combine(scanToRawExEvent, value);
                    // Same retry as every other event here. No handler is dropped under concurrent
                    // subscription.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToRawExEventHandler>(ref this.q, handler3, scanToRawExEvent);
                }
                while (handler2 != scanToRawExEvent);
            }
            remove
            {
                _DFiScnEvents_ScanToRawExEventHandler scanToRawExEvent;
                _DFiScnEvents_ScanToRawExEventHandler handler2 = this.q;
                do
                {
                    scanToRawExEvent = handler2;
                    _DFiScnEvents_ScanToRawExEventHandler handler3 = (_DFiScnEvents_ScanToRawExEventHandler) Delegate.Remove(scanToRawExEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_ScanToRawExEventHandler>(ref this.q, handler3, scanToRawExEvent);
                }
                while (handler2 != scanToRawExEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.r.
        /// </summary>
        public event _DFiScnEvents_AutoProfileSelectionEventHandler AutoProfileSelection
        {
            add
            {
                _DFiScnEvents_AutoProfileSelectionEventHandler autoProfileSelectionEvent;
                _DFiScnEvents_AutoProfileSelectionEventHandler handler2 = this.r;
                do
                {
                    autoProfileSelectionEvent = handler2;
                    _DFiScnEvents_AutoProfileSelectionEventHandler handler3 = (_DFiScnEvents_AutoProfileSelectionEventHandler) Delegate.Combine(autoProfileSelectionEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_AutoProfileSelectionEventHandler>(ref this.r, handler3, autoProfileSelectionEvent);
                }
                while (handler2 != autoProfileSelectionEvent);
            }
            remove
            {
                _DFiScnEvents_AutoProfileSelectionEventHandler autoProfileSelectionEvent;
                _DFiScnEvents_AutoProfileSelectionEventHandler handler2 = this.r;
                do
                {
                    autoProfileSelectionEvent = handler2;
                    _DFiScnEvents_AutoProfileSelectionEventHandler handler3 = (_DFiScnEvents_AutoProfileSelectionEventHandler) Delegate.Remove(autoProfileSelectionEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_AutoProfileSelectionEventHandler>(ref this.r, handler3, autoProfileSelectionEvent);
                }
                while (handler2 != autoProfileSelectionEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.s.
        /// </summary>
        public event _DFiScnEvents_DetectPassportEventHandler DetectPassport
        {
            add
            {
                _DFiScnEvents_DetectPassportEventHandler detectPassportEvent;
                _DFiScnEvents_DetectPassportEventHandler handler2 = this.s;
                do
                {
                    detectPassportEvent = handler2;
                    _DFiScnEvents_DetectPassportEventHandler handler3 = (_DFiScnEvents_DetectPassportEventHandler) Delegate.Combine(detectPassportEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_DetectPassportEventHandler>(ref this.s, handler3, detectPassportEvent);
                }
                while (handler2 != detectPassportEvent);
            }
            remove
            {
                _DFiScnEvents_DetectPassportEventHandler detectPassportEvent;
                _DFiScnEvents_DetectPassportEventHandler handler2 = this.s;
                do
                {
                    detectPassportEvent = handler2;
                    _DFiScnEvents_DetectPassportEventHandler handler3 = (_DFiScnEvents_DetectPassportEventHandler) Delegate.Remove(detectPassportEvent, value);
                    // A failed exchange loops back with the current this.s and rebuilds the
                    // removal from it.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_DetectPassportEventHandler>(ref this.s, handler3, detectPassportEvent);
                }
                while (handler2 != detectPassportEvent);
            }
        }

        /// <summary>
        /// The chain is held in this.t, the last event field. Its accessors use the same
        /// compare-and-swap loop as all the others.
        /// </summary>
        public event _DFiScnEvents_MultiStreamPropertySettingEventHandler MultiStreamPropertySetting
        {
            add
            {
                _DFiScnEvents_MultiStreamPropertySettingEventHandler multiStreamPropertySettingEvent;
                _DFiScnEvents_MultiStreamPropertySettingEventHandler handler2 = this.t;
                do
                {
                    multiStreamPropertySettingEvent = handler2;
                    _DFiScnEvents_MultiStreamPropertySettingEventHandler handler3 = (_DFiScnEvents_MultiStreamPropertySettingEventHandler) Delegate.Combine(multiStreamPropertySettingEvent, value);
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_MultiStreamPropertySettingEventHandler>(ref this.t, handler3, multiStreamPropertySettingEvent);
                }
                while (handler2 != multiStreamPropertySettingEvent);
            }
            remove
            {
                _DFiScnEvents_MultiStreamPropertySettingEventHandler multiStreamPropertySettingEvent;
                _DFiScnEvents_MultiStreamPropertySettingEventHandler handler2 = this.t;
                do
                {
                    multiStreamPropertySettingEvent = handler2;
                    _DFiScnEvents_MultiStreamPropertySettingEventHandler handler3 = (_DFiScnEvents_MultiStreamPropertySettingEventHandler) Delegate.Remove(multiStreamPropertySettingEvent, value);
                    // Once this succeeds, this.t holds a new chain without value. Any delegate
                    // instance a reader already fetched is left unchanged.
                    handler2 = Interlocked.CompareExchange<_DFiScnEvents_MultiStreamPropertySettingEventHandler>(ref this.t, handler3, multiStreamPropertySettingEvent);
                }
                while (handler2 != multiStreamPropertySettingEvent);
            }
        }
    }
}
