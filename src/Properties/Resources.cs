using System.Drawing;

namespace DalneVia.Properties
{
    /// <summary>
    /// Pictures the settings window's designer reads (close button, phone, notice divider line).
    /// The art is not part of the source, so each is a blank (transparent) placeholder bitmap of
    /// the size its picture box shows.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap close
        {
            get { return new Bitmap(20, 20); }
        }

        internal static Bitmap phone
        {
            get { return new Bitmap(48, 48); }
        }

        internal static Bitmap line
        {
            get { return new Bitmap(424, 1); }
        }
    }
}
