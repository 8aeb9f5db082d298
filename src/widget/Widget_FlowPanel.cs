using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DalneVia.widget
{
    /// <summary>
    /// Same window-drag behaviour as Widget_BalancePanel, used for the flow areas.
    /// </summary>
    public class Widget_FlowPanel : System.Windows.Forms.Panel
    {
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Releasing mouse capture before posting a title-bar click (WM_NCLBUTTONDOWN with
            // HTCAPTION) to the form hands the drag to Windows, which then moves the window.
            if (Capture && e.Button == MouseButtons.Left)
            {
                try
                {
                    ReleaseCapture();
                    SendMessage(FindForm().Handle, 0xa1, 0x2, 0);
                }
                catch (Exception)
                {
                    // user32 is absent under Mono: the panel is then not a drag handle.
                }
            }

            // Clears focus from child controls. This requires the panel to have a parent.
            Parent.Focus();
        }
    }
}
