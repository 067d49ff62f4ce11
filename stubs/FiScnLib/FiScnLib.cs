// Stand-in for the scanner's COM type library FiScnLib (Interop.FiScnLib.dll, made by tlbimp from the
// device's FiScn ActiveX control, not served here). Only the members the AxFiScn wrapper and 002's
// tScanner call, with their types; no DispIds. The GUIDs are placeholders, not the control's: on
// Windows, reference the real interop assembly instead, or the cast in AxFiScn.AttachInterfaces fails.
namespace FiScnLib
{
    using System.Runtime.InteropServices;

    /// <summary>The control's dispinterface: settings as properties, operations as methods.</summary>
    [ComImport, Guid("fd6063e9-b247-4afa-9cc1-b0446ed3fe07"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DFiScn
    {
        short ADTCThreshold { get; set; }
        bool AutomaticSenseMedium { get; set; }
        bool AutoBright { get; set; }
        short BackgroundSmoothing { get; set; }
        short BackgroundThreshold { get; set; }
        short BarcodeDirection { get; set; }
        float BarcodeRegionLeft { get; set; }
        float BarcodeRegionLength { get; set; }
        float BarcodeRegionTop { get; set; }
        float BarcodeRegionWidth { get; set; }
        short BarcodeMaxSearchPriorities { get; set; }
        int BarcodeType { get; set; }
        bool BarcodeDetection { get; set; }
        short BlankPageSkip { get; set; }
        short CharacterThickness { get; set; }
        short DTCSensitivity { get; set; }
        short EdgeFiller { get; set; }
        float EdgeFillerBottom { get; set; }
        float EdgeFillerLeft { get; set; }
        float EdgeFillerRight { get; set; }
        float EdgeFillerTop { get; set; }
        bool EdgeRepair { get; set; }
        short EndorserFont { get; set; }
        int EndorserSide { get; set; }
        short FadingCompensation { get; set; }
        short JobControlMode { get; set; }
        bool MultiFeedNotice { get; set; }
        bool MultiFeedResult { get; set; }
        short NoiseRejection { get; set; }
        int PageNumber { get; set; }
        int PatchCodeType { get; set; }
        bool PatchCodeDetection { get; set; }
        short PatchCodeDirection { get; set; }
        short PatternRemoval { get; set; }
        short PunchHoleRemoval { get; set; }
        short ScanMode { get; set; }
        short SDTCSensitivity { get; set; }
        short Sharpness { get; set; }
        bool sRGB { get; set; }
        int MRZType { get; set; }
        short MultiStreamFileNameMode { get; set; }
        string FileName1 { get; set; }
        string FileName2 { get; set; }
        string FileName3 { get; set; }
        int FileCounter1 { get; set; }
        int FileCounter2 { get; set; }
        int FileCounter3 { get; set; }
        short EndorserCountStepEx { get; set; }
        short EndorserCountInterval { get; set; }
        short EndorserCountIntervalIndex { get; set; }
        short ManualFeedMode { get; set; }
        short ScanTo { get; set; }
        string FileName { get; set; }

        string GetSIpcTemplateName(int nSIpcTemplate);
        int CancelScan();
        int StartMonitor(int hWnd);
        int StopMonitor(int hWnd);
        int GetScannerButtonStatus(ref int lpButtonValue, ref int lpFunctionValue);
        int GetTWAINTemplateCount();
        int GetTWAINTemplateSelect();
        int SetTWAINTemplateSelect(int nSIpcTemlate);
        string GetTWAINTemplateName(int nSIpcTemplate);
        int SetTriplet(short nGroup, short nType, short nMsg, ref int lpItemValue);
        int GetTriplet(short nGroup, short nType, short nMsg, ref int lpItemValue);
        bool FeederLoaded(int hWnd);
        int OpenScanner2(int hWnd);
        int CancelScan2();
        int GetConsumablesStatus(int hWnd);
        int GetHardwareStatus(int hWnd, ref int lpConsumablesStatus, ref int lpScannerStatus);
        int GetScannerStatus(int hWnd);
        bool ScannerReady(int hWnd);
        int SetOperationPanelControl(int hWnd, int nButtonStatus);
        void AboutBox();
        int GetSourceCount();
        string GetSourceName(int lSourceIndex);
        int GetSourceSelect();
        int SelectSourceName(string sourceName);
        string GetSerialNumber(int hWnd);
        int SynchronousPrint(short nIsPrint, string printString);
        bool ScannerAvailable(int hWnd);
        int OpenScanner(int hWnd);
        int CloseScanner(int hWnd);
        int SelectSource(int hWnd);
        int StartScan(int hWnd);
        int SetupDataSourceProperties(int hWnd);
        int CallEEPROMTool(int hWnd);
        int ClearPage(int hWnd);
        int SetCapability(short nCap, short nItemType, int lItemValue);
        int GetCapability(short nCap, short nMsg, short nItemType, ref int lpItemValue);
        int GetSIpcTemplateCount();
        int GetSIpcTemplateSelect();
        int SetSIpcTemplateSelect(int nSIpcTemlate);
    }

    /// <summary>The control's source (event) dispinterface.</summary>
    [ComImport, Guid("2eb13ccc-20a4-4af6-83b4-3948dce438a3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DFiScnEvents
    {
        void ScanToDib(int hDib);
        void ScanToRaw(short resolution, int imageWidth, int imageLength, short bitPerPixel, short compressionType, int size, int hRaw);
        void DetectJobSeparator();
        void NegotiateCapabilities();
        void ScanToFile(int scanCount, string fileName);
        void BeforeScan();
        void DetectBarcode(int readCount, int barcodeType, string barcodeText);
        void DetectPatchCode(int readCount, int patchCodeType);
        void DetectBarcodeDetail(int readCount, int barcodeCount, int barcodeTotalCount, int barcodeType, int barcodeTextLength, string barcodeText, int barcodeX, int barcodeY, int barcodeRotation, int barcodeConfidence);
        void PropertySettingMultiImage(short streamCount, short pageSide);
        void NegotiateCapabilitiesMultiImage(short streamCount, short pageSide, short pixelType, short resolution, short upperLowerDivision);
        void ScanToDib2(ref int dib);
        void ScanToRaw2(short resolution, int imageWidth, int imageLength, short bitPerPixel, short compressionType, int size, ref int raw);
        void PagePartition();
        void ScanToDibEx(long dib);
        void ScanToRawEx(short resolution, int imageWidth, int imageLength, short bitPerPixel, short compressionType, int size, long raw);
        void AutoProfileSelection(int distResult, string formName, string profileName);
        void DetectPassport(short result, int firstLeft, int firstTop, int firstRight, int firstBottom, int secondLeft, int secondTop, int secondRight, int secondBottom);
        void MultiStreamPropertySetting(short streamCount, short pixelType, short pageSide);
        void DetectPassportEx(short result, int firstLeft, int firstTop, int firstRight, int firstBottom, int secondLeft, int secondTop, int secondRight, int secondBottom, int thirdLeft, int thirdTop, int thirdRight, int thirdBottom);
    }
}
