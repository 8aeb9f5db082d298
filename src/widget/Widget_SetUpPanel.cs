using System.Windows.Forms;

namespace DalneVia.widget
{
    /// <summary>
    /// Content panel of one page of the settings window.
    /// </summary>
    public class Widget_SetUpPanel : Panel
    {
    }
}
