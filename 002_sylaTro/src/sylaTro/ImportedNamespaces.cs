// The program's own namespaces that its files import but take nothing from (service references
// and libraries of the maker that are not in this code base). Declared empty so the imports
// resolve; AppGlobals.LogGlobal is only named by an alias that is never used.
namespace sylaTro.Tablas.Aerolinea { }
namespace sylaTro.Tablas.Cliente { }
namespace sylaTro.Tablas.EventosReferencia { }
namespace sylaTro.Tablas.Factura { }
namespace sylaTro.Tablas.FLetraBreve { }
namespace sylaTro.Tablas.PreAlerta { }
namespace sylaTro.Tablas.Puerto { }
namespace sylaTro.Report { }
namespace sylaTro.Service { }
namespace sylaTro.PDFtoZPL { }
namespace sylaTro.Clases.Configuracion { }
namespace sylaTro.Class { }
namespace sylaTro.ClassX { }
namespace sylaTro.ClassXPS { }
namespace sylaTro.Modal { }
namespace sylaTro.CordobaSearch { }
namespace sylaTro.Presenters { }
namespace sylaTro.Interfaces { }
namespace sylaTro.wsSMS { }
namespace sylaTro.wsTransporte { }
namespace sylaTro.wsModuleLogin { }
namespace sylaTro.wsFacturacion { }
namespace sylaTro.wsExcelImport { }
namespace sylaTro.wsInventory2023 { }
namespace sylaTro.WebReference { }
namespace sylaTro.coReclamaciones { }
namespace sylaTro
{
    public static class ZippyApi { }
    public static class clsDatabase { }
}
namespace Log.Properties { }
namespace Util { }
namespace VozNotificacion { }
namespace OCRClientes { }
namespace Utilities { }
namespace Utilitarios { }
namespace WFA_BD.Lib { }
namespace GarriNex { }
namespace Crystal { }
namespace zpl { }
namespace ralteniaReportes { }
namespace ralteniaPaquetes { }
namespace ralteniaControles.Controles { }
namespace ralteniaAuthorizeNet.Model { }
namespace AppGlobals
{
    public static class LogGlobal { }
}
