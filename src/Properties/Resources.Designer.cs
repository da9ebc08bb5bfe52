namespace Inail.Properties
{
    /// <summary>
    /// The plug-in's embedded resources (Resources.resx), in the form the resource designer gives.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Inail.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>The image of Page2's problem-list button.</summary>
        internal static System.Drawing.Bitmap view
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("view");
            }
        }
    }
}
