/*
 * Reads the embedded images through one shared ResourceManager, looking each one up by name.
 */
using System.Drawing;
using System.Resources;

namespace RWOS2_Setup.My.Resources
{
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource name, or every lookup fails.
        /// </summary>
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("RWOS2_Setup.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Form4 and Form5 use this image in their title bars.
        /// </summary>
        internal static Bitmap RWOS2DVD => (Bitmap)ResourceManager.GetObject("RWOS2DVD");

        internal static Bitmap WindowsLoading => (Bitmap)ResourceManager.GetObject("WindowsLoading");
    }
}
