using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DalneVia.widget
{
    /// <summary>
    /// Panel that lets the user drag the whole top-level window by pressing the left button on it.
    /// </summary>
    public class Widget_BalancePanel : System.Windows.Forms.Panel
    {
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Capture is true while the button is held on this control. Releasing it first lets
            // Windows run its own move loop. Sending WM_NCLBUTTONDOWN with HTCAPTION (0xA1, 2) to
            // the form makes Windows treat the press as a click on its title bar.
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

            // Moves focus away from any child input. This throws if the panel has no parent.
            Parent.Focus();
        }
    }
}
