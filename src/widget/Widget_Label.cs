using System.Windows.Forms;

namespace DalneVia.widget
{
    /// <summary>
    /// Text label of the pages (tips, captions and values).
    /// </summary>
    public class Widget_Label : Label
    {
    }
}
