/*
 * Loads the page's lamp images, in gray, green, red and yellow at two sizes, from PNGs embedded in
 * the assembly.
 */
namespace AsiExtensionCtrl.Properties
{
    using System.Drawing;

    /// <summary>The lamp images, embedded from the Resources folder; each is a blank placeholder.</summary>
    internal class Resources
    {
        /// <summary>
        /// Every property read builds a new Bitmap from a new resource stream, so each caller owns
        /// the image it receives. The stream is named "AsiExtensionCtrl.Resources." followed by the
        /// image name and ".png".
        /// </summary>
        private static Bitmap Image(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("AsiExtensionCtrl.Resources." + name + ".png"));
        }

        internal static Bitmap gray_big { get { return Image("gray_big"); } }
        internal static Bitmap green_big { get { return Image("green_big"); } }
        internal static Bitmap red_big { get { return Image("red_big"); } }
        internal static Bitmap yellow_big { get { return Image("yellow_big"); } }
        internal static Bitmap gray_small { get { return Image("gray_small"); } }
        internal static Bitmap green_small { get { return Image("green_small"); } }
        internal static Bitmap red_small { get { return Image("red_small"); } }
        internal static Bitmap yellow_small { get { return Image("yellow_small"); } }
    }
}
