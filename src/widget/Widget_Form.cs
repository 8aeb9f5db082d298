using System.Windows.Forms;

namespace DalneVia.widget
{
    /// <summary>
    /// Base window of MainForm and SetupsForm. Those forms override WndProc and ProcessDialogKey
    /// themselves; this class only turns on double buffering so their many child controls repaint
    /// without flicker.
    /// </summary>
    public class Widget_Form : Form
    {
        public Widget_Form()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }
    }
}
