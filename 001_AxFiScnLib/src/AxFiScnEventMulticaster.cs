/*
 * Turns callbacks arriving through the _DFiScnEvents interface into .NET-style events on an
 * AxFiScn instance. Each callback packs its arguments into a matching event-argument object, or a
 * new EventArgs when there are none, and passes it to the parent's RaiseOn method with the parent
 * as the sender. Subscribers therefore see the parent control as the source, not this class. The
 * only state is the parent reference, fixed at construction. Two callbacks, ScanToDib2 and
 * ScanToRaw2, also copy a value back out of the event object after the handlers run.
 */
namespace AxFiScnLib
{
    using FiScnLib;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;

    /// <summary>
    /// With ClassInterfaceType.None, COM interop generates no class interface, so COM callers reach
    /// this object only through the interfaces it implements, here _DFiScnEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxFiScnEventMulticaster : _DFiScnEvents
    {
        /// <summary>
        /// Receives every forwarded event and is also passed as the sender. It is assigned once and
        /// never reassigned or null-checked, so a null parent makes every callback throw when it
        /// tries to raise its event.
        /// </summary>
        private AxFiScn parent;

        /// <summary>
        /// The parent must be the control whose RaiseOn methods should fire. Construct this object
        /// before the callbacks can arrive, since no callback works without it.
        /// </summary>
        public AxFiScnEventMulticaster(AxFiScn parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Every callback method is virtual, so a subclass can override one to change or suppress
        /// forwarding. An override that skips the RaiseOn call means the parent's subscribers never
        /// see that event.
        /// </summary>
        public virtual void ScanToDib(int hDib)
        {
            _DFiScnEvents_ScanToDibEvent e = new _DFiScnEvents_ScanToDibEvent(hDib);
            this.parent.RaiseOnScanToDib(this.parent, e);
        }

        public virtual void ScanToRaw(short resolution, int imageWidth, int imageLength, short bitPerPixel, short compressionType, int size, int hRaw)
        {
            _DFiScnEvents_ScanToRawEvent e = new _DFiScnEvents_ScanToRawEvent(resolution, imageWidth, imageLength, bitPerPixel, compressionType, size, hRaw);
            this.parent.RaiseOnScanToRaw(this.parent, e);
        }

        /// <summary>
        /// Callbacks without parameters create a new EventArgs each time. Handlers get no data
        /// beyond the sender and the fact that the callback happened.
        /// </summary>
        public virtual void DetectJobSeparator()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnDetectJobSeparator(this.parent, e);
        }

        public virtual void NegotiateCapabilities()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnNegotiateCapabilities(this.parent, e);
        }

        public virtual void ScanToFile(int scanCount, string fileName)
        {
            _DFiScnEvents_ScanToFileEvent e = new _DFiScnEvents_ScanToFileEvent(scanCount, fileName);
            this.parent.RaiseOnScanToFile(this.parent, e);
        }

        public virtual void BeforeScan()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnBeforeScan(this.parent, e);
        }

        public virtual void DetectBarcode(int readCount, int barcodeType, string barcodeText)
        {
            _DFiScnEvents_DetectBarcodeEvent e = new _DFiScnEvents_DetectBarcodeEvent(readCount, barcodeType, barcodeText);
            this.parent.RaiseOnDetectBarcode(this.parent, e);
        }

        public virtual void DetectPatchCode(int readCount, int patchCodeType)
        {
            _DFiScnEvents_DetectPatchCodeEvent e = new _DFiScnEvents_DetectPatchCodeEvent(readCount, patchCodeType);
            this.parent.RaiseOnDetectPatchCode(this.parent, e);
        }

        public virtual void DetectBarcodeDetail(int readCount, int barcodeCount, int barcodeTotalCount, int barcodeType, int barcodeTextLength, string barcodeText, int barcodeX, int barcodeY, int barcodeRotation, int barcodeConfidence)
        {
            _DFiScnEvents_DetectBarcodeDetailEvent e = new _DFiScnEvents_DetectBarcodeDetailEvent(readCount, barcodeCount, barcodeTotalCount, barcodeType, barcodeTextLength, barcodeText, barcodeX, barcodeY, barcodeRotation, barcodeConfidence);
            this.parent.RaiseOnDetectBarcodeDetail(this.parent, e);
        }

        public virtual void PropertySettingMultiImage(short streamCount, short pageSide)
        {
            _DFiScnEvents_PropertySettingMultiImageEvent e = new _DFiScnEvents_PropertySettingMultiImageEvent(streamCount, pageSide);
            this.parent.RaiseOnPropertySettingMultiImage(this.parent, e);
        }

        public virtual void NegotiateCapabilitiesMultiImage(short streamCount, short pageSide, short pixelType, short resolution, short upperLowerDivision)
        {
            _DFiScnEvents_NegotiateCapabilitiesMultiImageEvent e = new _DFiScnEvents_NegotiateCapabilitiesMultiImageEvent(streamCount, pageSide, pixelType, resolution, upperLowerDivision);
            this.parent.RaiseOnNegotiateCapabilitiesMultiImage(this.parent, e);
        }

        /// <summary>
        /// The incoming dib value seeds the event object, and handlers may change e.dib. Because
        /// the parameter is by ref, the value a handler leaves is what the caller receives. For
        /// example, if 5 comes in and a handler sets e.dib to 0, the caller gets 0 back.
        /// </summary>
        public virtual void ScanToDib2(ref int dib)
        {
            _DFiScnEvents_ScanToDib2Event e = new _DFiScnEvents_ScanToDib2Event(dib);
            this.parent.RaiseOnScanToDib2(this.parent, e);
            // This copy-back must follow the RaiseOn call. Placed earlier, the caller would get
            // its original value and lose any handler's change.
            dib = e.dib;
        }

        /// <summary>
        /// This works like ScanToDib2. Only raw is written back after the handlers run, while
        /// resolution, size and the other values are input only.
        /// </summary>
        public virtual void ScanToRaw2(short resolution, int imageWidth, int imageLength, short bitPerPixel, short compressionType, int size, ref int raw)
        {
            _DFiScnEvents_ScanToRaw2Event e = new _DFiScnEvents_ScanToRaw2Event(resolution, imageWidth, imageLength, bitPerPixel, compressionType, size, raw);
            this.parent.RaiseOnScanToRaw2(this.parent, e);
            // Whatever value the handlers leave in e.raw replaces the caller's raw.
            raw = e.raw;
        }

        public virtual void PagePartition()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnPagePartition(this.parent, e);
        }

        /// <summary>
        /// Unlike ScanToDib2, dib is a long passed by value, so any handler change to the event
        /// object never reaches the caller.
        /// </summary>
        public virtual void ScanToDibEx(long dib)
        {
            _DFiScnEvents_ScanToDibExEvent e = new _DFiScnEvents_ScanToDibExEvent(dib);
            this.parent.RaiseOnScanToDibEx(this.parent, e);
        }

        /// <summary>
        /// As in ScanToDibEx, the long raw is passed in only, and nothing flows back to the caller.
        /// </summary>
        public virtual void ScanToRawEx(short resolution, int imageWidth, int imageLength, short bitPerPixel, short compressionType, int size, long raw)
        {
            _DFiScnEvents_ScanToRawExEvent e = new _DFiScnEvents_ScanToRawExEvent(resolution, imageWidth, imageLength, bitPerPixel, compressionType, size, raw);
            this.parent.RaiseOnScanToRawEx(this.parent, e);
        }

        public virtual void AutoProfileSelection(int distResult, string formName, string profileName)
        {
            _DFiScnEvents_AutoProfileSelectionEvent e = new _DFiScnEvents_AutoProfileSelectionEvent(distResult, formName, profileName);
            this.parent.RaiseOnAutoProfileSelection(this.parent, e);
        }

        public virtual void DetectPassport(short result, int firstLeft, int firstTop, int firstRight, int firstBottom, int secondLeft, int secondTop, int secondRight, int secondBottom)
        {
            _DFiScnEvents_DetectPassportEvent e = new _DFiScnEvents_DetectPassportEvent(result, firstLeft, firstTop, firstRight, firstBottom, secondLeft, secondTop, secondRight, secondBottom);
            this.parent.RaiseOnDetectPassport(this.parent, e);
        }

        public virtual void MultiStreamPropertySetting(short streamCount, short pixelType, short pageSide)
        {
            _DFiScnEvents_MultiStreamPropertySettingEvent e = new _DFiScnEvents_MultiStreamPropertySettingEvent(streamCount, pixelType, pageSide);
            this.parent.RaiseOnMultiStreamPropertySetting(this.parent, e);
        }

        /// <summary>
        /// This forwards the same data as DetectPassport plus a third group of left, top, right and
        /// bottom values, all passed through to the event object unchanged and in order.
        /// </summary>
        public virtual void DetectPassportEx(short result, int firstLeft, int firstTop, int firstRight, int firstBottom, int secondLeft, int secondTop, int secondRight, int secondBottom, int thirdLeft, int thirdTop, int thirdRight, int thirdBottom)
        {
            _DFiScnEvents_DetectPassportExEvent e = new _DFiScnEvents_DetectPassportExEvent(result, firstLeft, firstTop, firstRight, firstBottom, secondLeft, secondTop, secondRight, secondBottom, thirdLeft, thirdTop, thirdRight, thirdBottom);
            this.parent.RaiseOnDetectPassportEx(this.parent, e);
        }
    }
}
