using System.Windows.Forms;
using DalneVia.tools;

namespace DalneVia.widget
{
    /// <summary>
    /// Container with a one-pixel border; it frames the borderless text boxes placed inside it.
    /// </summary>
    public class Widget_Panel : Panel
    {
        public Widget_Panel()
        {
            // The border is drawn along the client edges, so the whole panel is redrawn on resize.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PanelUtil.DrawPanelBoard(Width, Height, e);
        }
    }
}
