/*
 * Panel that, on every mouse press, runs the base handler, then focuses its parent.
 */
using System.Windows.Forms;
namespace DalneVia.widget
{
    public class Widget_BoardPanel : System.Windows.Forms.Panel
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Parent.Focus();
        }
    }
}
