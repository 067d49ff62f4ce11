// Stand-in for DevExpress DevExpress.XtraRichEdit, DevExpress.XtraSpreadsheet (not served here): Word/Excel viewers that name the loaded file and open it with the system's program (no Word/Excel renderer on Mono).
namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : StandIn.DocumentView { protected override string Extension => ".docx"; }
}

namespace DevExpress.XtraSpreadsheet
{
    public class SpreadsheetControl : StandIn.DocumentView { protected override string Extension => ".xlsx"; }
}
