using System.Windows.Forms;

namespace DalneVia.widget
{
    /// <summary>
    /// Date picker of the search pages; the pages set Format and CustomFormat and read Text.
    /// </summary>
    public class Widget_DateTimePicker : DateTimePicker
    {
    }
}
