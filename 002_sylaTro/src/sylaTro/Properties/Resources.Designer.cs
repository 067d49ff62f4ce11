namespace sylaTro.Properties
{
    /// <summary>
    /// The program's resources (Resources.resx). Its images are blank placeholders: the resx holds a
    /// null entry for each, so every one reads as null and the menu shows no icon.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("sylaTro.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap home_16x16 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("home_16x16", Culture);
        internal static global::System.Drawing.Bitmap home_32x32 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("home_32x32", Culture);
        internal static global::System.Drawing.Bitmap boresume_16x16 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("boresume_16x16", Culture);
        internal static global::System.Drawing.Bitmap boresume_32x32 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("boresume_32x32", Culture);
        internal static global::System.Drawing.Bitmap timelineview_16x16 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("timelineview_16x16", Culture);
        internal static global::System.Drawing.Bitmap timelineview_32x32 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("timelineview_32x32", Culture);
        internal static global::DevExpress.Utils.Svg.SvgImage bo_product => (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("bo_product", Culture);
    }
}
