using System.Drawing;

namespace DalneVia.contant
{
    /// <summary>
    /// Fonts of the interface.
    /// </summary>
    public class ContantFont
    {
        public static readonly Font Font_PLAIN_10 = new Font("微软雅黑", 10F, FontStyle.Regular);
    }
}
