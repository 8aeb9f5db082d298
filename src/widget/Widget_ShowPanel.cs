using System.Windows.Forms;

namespace DalneVia.widget
{
    /// <summary>
    /// One row of a list (payments, refunds, summary). Click and hover handlers are hooked by the
    /// page code, which finds the row by its Name and marks it through BackColor.
    /// </summary>
    public class Widget_ShowPanel : Panel
    {
    }
}
