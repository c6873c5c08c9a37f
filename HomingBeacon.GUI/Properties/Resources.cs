using System.Drawing;

namespace HomingBeacon.GUI.Properties
{
    /// <summary>
    /// The forms' images. The original art is not part of this source, so each image is a blank
    /// placeholder bitmap of the size the forms show it at.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap close { get { return new Bitmap(16, 16); } }

        internal static Bitmap unknown { get { return new Bitmap(16, 16); } }
    }
}
