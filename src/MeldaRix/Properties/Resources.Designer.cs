namespace MeldaRix.Properties
{
    /// <summary>
    /// A strongly-typed resource class for looking up the button images in Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("MeldaRix.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap _16add_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_16add_icon"))); }
        }

        internal static System.Drawing.Bitmap edit_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("edit_icon"))); }
        }

        internal static System.Drawing.Bitmap Editing_Rename_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Editing_Rename_icon"))); }
        }

        internal static System.Drawing.Bitmap copy_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("copy_icon"))); }
        }

        internal static System.Drawing.Bitmap Very_Basic_Close_icon
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Very_Basic_Close_icon"))); }
        }
    }
}
