namespace QuakeWarsPowerAdmin.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuakeWarsPowerAdmin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap connect
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("connect"))); }
        }

        internal static global::System.Drawing.Bitmap disconnect
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("disconnect"))); }
        }

        internal static global::System.Drawing.Bitmap server_delete
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("server_delete"))); }
        }

        internal static global::System.Drawing.Bitmap server_lightning
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("server_lightning"))); }
        }
    }
}
