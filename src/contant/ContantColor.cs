using System.Drawing;

namespace DalneVia.contant
{
    /// <summary>
    /// Colours of the interface, named by their red, green and blue parts. Rows compare a panel's
    /// BackColor with these by ==, so each is one fixed Color value.
    /// </summary>
    public class ContantColor
    {
        public static readonly Color COLOR_237_241_245 = Color.FromArgb(237, 241, 245);
        public static readonly Color COLOR_255_255_255 = Color.FromArgb(255, 255, 255);
        public static readonly Color COLOR_102_102_102 = Color.FromArgb(102, 102, 102);
        public static readonly Color COLOR_217_218_220 = Color.FromArgb(217, 218, 220);
        public static readonly Color COLOR_217_218_200 = Color.FromArgb(217, 218, 200);
        public static readonly Color COLOR_193_206_232 = Color.FromArgb(193, 206, 232);
        public static readonly Color COLOR_246_246_246 = Color.FromArgb(246, 246, 246);
        public static readonly Color COLOR_240_240_240 = Color.FromArgb(240, 240, 240);
    }
}
