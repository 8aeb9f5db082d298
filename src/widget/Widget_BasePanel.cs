using System.Windows.Forms;

namespace DalneVia.widget
{
    /// <summary>
    /// Plain area panel: the shared page header, moved between pages at run time, and the areas
    /// of the fixed QR code that are captured from the screen.
    /// </summary>
    public class Widget_BasePanel : Panel
    {
    }
}
