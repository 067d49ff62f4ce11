/*
 * A flyout dialog that shows a given control, plus a static helper that hides such a control and
 * stops it when it is a webcam control.
 */
using System.Windows.Forms;

namespace sylaTro
{
    public class MyFlyoutDialog : DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog
    {
        public MyFlyoutDialog(Form owner, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutAction action,
            Control control) : base(owner, action)
        {

            this.FlyoutControl = control;

        }

        public static void Close(Form owner, Control control)
        {
            control.Hide();
            // The cast depends on the name: any control whose Name contains "WebCam" must be a
            // WebCamControl, or the cast throws.
            if (control.Name.Contains("WebCam"))
            {
                ((WebCamControl)control).Detener();
            }
        }
    }
}
