/*
 * Strongly typed access to Properties/Resources.resx, in the form Visual Studio generates.
 */
namespace BrowseSimulation.UI.Properties
{
    using System.Resources;

    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("BrowseSimulation.UI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon logo
        {
            get
            {
                return (System.Drawing.Icon)ResourceManager.GetObject("logo");
            }
        }
    }
}
