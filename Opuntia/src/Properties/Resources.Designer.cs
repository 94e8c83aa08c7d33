// Written by hand in the form Visual Studio generates from Properties/Resources.resx.
namespace Opuntia.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Opuntia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Settings
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Settings")));
            }
        }
    }
}
