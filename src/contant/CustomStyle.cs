using System.Drawing;

namespace DalneVia.contant
{
    /// <summary>
    /// The theme: the program's name, its button and font colours and the names of its picture sets.
    /// </summary>
    public class CustomStyle
    {
        public static string GetTordariaName()
        {
            return "DalneVia";
        }

        public static Color GetButtonColor()
        {
            return Color.FromArgb(48, 122, 232);
        }

        public static Color GetFontColor()
        {
            return Color.FromArgb(48, 122, 232);
        }

        public static string GetStyleType()
        {
            return "blue";
        }

        public static string GetCommonStyleType()
        {
            return "common";
        }
    }
}
