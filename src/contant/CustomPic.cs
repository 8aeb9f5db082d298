/*
 * Builds every picture the interface asks for as a new bitmap of a fixed size filled with one
 * solid colour, all through the shared Blank helper. The colours come from CustomStyle's button
 * colour, ContantColor or white. Each call creates a fresh image, so callers never share one
 * object.
 */
using System.Drawing;

namespace DalneVia.contant
{
    /// <summary>
    /// The program's pictures. The art is not part of the sources, so each is a blank placeholder of
    /// its size, drawn in code.
    /// </summary>
    public class CustomPic
    {
        /// <summary>
        /// Creates a width by height bitmap and paints all of it with the colour. The Graphics is
        /// disposed by the using block before returning, while the bitmap itself goes to the
        /// caller.
        /// </summary>
        private static Image Blank(int width, int height, Color color)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
            }
            return bmp;
        }

        public static Icon GetCustomPic_Logo()
        {
            // The 32 by 32 image in the button colour is turned into an icon through the GDI icon
            // handle that GetHicon returns.
            return Icon.FromHandle(((Bitmap)Blank(32, 32, CustomStyle.GetButtonColor())).GetHicon());
        }

        public static Image GetPicSmljA() { return Blank(60, 60, Color.White); }
        public static Image GetPicSmljB() { return Blank(60, 60, Color.White); }
        public static Image GetPicSmljC() { return Blank(60, 60, Color.White); }
        /// <summary>
        /// The scan and QR-code pictures share one 120 by 120 size and differ only by colour: the
        /// button colour when selected, white when not, and COLOR_193_206_232 when clicked.
        /// </summary>
        public static Image GetPicScanSelect() { return Blank(120, 120, CustomStyle.GetButtonColor()); }
        public static Image GetPicScanNoSelect() { return Blank(120, 120, Color.White); }
        public static Image GetPicScanClick() { return Blank(120, 120, ContantColor.COLOR_193_206_232); }
        public static Image GetPicQrCodeSelect() { return Blank(120, 120, CustomStyle.GetButtonColor()); }
        public static Image GetPicQrCodeNoSelect() { return Blank(120, 120, Color.White); }
        public static Image GetPicQrCodeClick() { return Blank(120, 120, ContantColor.COLOR_193_206_232); }
    }
}
