// Stand-in for outside libraries that the project only imports (a `using` and no type or member):
// AutoUpdater.NET, BarcodeLib, HidLibrary, PDFtoZPL, the OneSignal official SDK and sample app, the Zoom
// and WinSCP .NET wrappers, SpreadsheetGear, the SharePoint object model, Azure resource manager (Fluent),
// Google Cloud Vision and Gax, the Speech SDK (Microsoft.CognitiveServices.Speech), the SdkApi device SDK,
// the Motorola SNAPI sub-namespaces, the FiScan/VfdScn scanner wrappers, Mono's System.Json and a few
// unidentified device helpers. None is served for net48 or usable there (Gax.Grpc brings Windows-only
// HTTP parts). Each namespace holds one internal type so that it exists; no public type is declared, so
// none can hide a type the code means (e.g. Google.Cloud.Vision.V1.Image beside System.Drawing.Image).
namespace AutoUpdaterDotNET { internal sealed class NamespacePlaceholder { } }
namespace AxFISCANLib { internal sealed class NamespacePlaceholder { } }
namespace VfdScn { internal sealed class NamespacePlaceholder { } }
namespace Bar_Codigo { internal sealed class NamespacePlaceholder { } }
namespace BarcodeLib { internal sealed class NamespacePlaceholder { } }
namespace BarcodeLib.BarcodeReader { internal sealed class NamespacePlaceholder { } }
namespace BarcodeReader2 { internal sealed class NamespacePlaceholder { } }
namespace Brother.Ql.Lib { internal sealed class NamespacePlaceholder { } }
namespace CommonHelper { internal sealed class NamespacePlaceholder { } }
namespace HID { internal sealed class NamespacePlaceholder { } }
namespace HidLibrary { internal sealed class NamespacePlaceholder { } }
namespace PrintServices { internal sealed class NamespacePlaceholder { } }
namespace PDFtoZPL { internal sealed class NamespacePlaceholder { } }
namespace Google.Api.Gax { internal sealed class NamespacePlaceholder { } }
namespace Google.Api.Gax.Grpc { internal sealed class NamespacePlaceholder { } }
namespace Google.Cloud.Vision.V1 { internal sealed class NamespacePlaceholder { } }
// The alias `Identity = ...Fluent.Core.Identity` is never used; a namespace of that name satisfies it.
namespace Microsoft.Azure.Management.ResourceManager.Fluent.Core.Identity { internal sealed class NamespacePlaceholder { } }
namespace Microsoft.CognitiveServices.Speech { internal sealed class NamespacePlaceholder { } }
namespace Microsoft.CognitiveServices.Speech.Audio { internal sealed class NamespacePlaceholder { } }
namespace Microsoft.SharePoint { internal sealed class NamespacePlaceholder { } }
namespace Motorola.Snapi.Attributes { internal sealed class NamespacePlaceholder { } }
namespace Motorola.Snapi.Data { internal sealed class NamespacePlaceholder { } }
namespace Motorola.Snapi.Property { internal sealed class NamespacePlaceholder { } }
namespace OneSignalApi.Api { internal sealed class NamespacePlaceholder { } }
// The namespace of OneSignal's REST v3 sample application.
namespace com.onesignal.rest.v3.sampleapp.devexpress { internal sealed class NamespacePlaceholder { } }
namespace SdkApi { internal sealed class NamespacePlaceholder { } }
namespace SdkApi.Core { internal sealed class NamespacePlaceholder { } }
namespace SdkApi.Desktop { internal sealed class NamespacePlaceholder { } }
namespace SdkApi.Desktop.Helpers { internal sealed class NamespacePlaceholder { } }
namespace SpreadsheetGear { internal sealed class NamespacePlaceholder { } }
namespace WinSCP { internal sealed class NamespacePlaceholder { } }
namespace ZoomSDK { internal sealed class NamespacePlaceholder { } }
// Affixus logging and shipping-carrier libraries (only imported; the carrier enum the code means is the project's own).
namespace Affixus.DefaultLog { internal sealed class NamespacePlaceholder { } }
namespace Affixus.Common.Ssf { internal sealed class NamespacePlaceholder { } }
namespace Affixus.Common.Ssf.Impl { internal sealed class NamespacePlaceholder { } }
// WPF's controls (PresentationFramework, not in Mono): imported by one file that takes nothing from it.
namespace System.Windows.Controls { internal sealed class NamespacePlaceholder { } }
namespace System.Json { internal sealed class NamespacePlaceholder { } }
namespace System.Speech.Recognition { internal sealed class NamespacePlaceholder { } }
namespace System.Speech.Synthesis.TtsEngine { internal sealed class NamespacePlaceholder { } }
