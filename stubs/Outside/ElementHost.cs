// Stand-in for System.Windows.Forms.Integration.ElementHost (WindowsFormsIntegration.dll, the WPF-in-WinForms
// host; Mono has no such assembly, and a class with a field of the missing type cannot be loaded there). An
// empty WinForms control: nothing is hosted. The app must not also reference WindowsFormsIntegration.
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
    }
}
