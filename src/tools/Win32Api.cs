using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DalneVia.tools
{
    /// <summary>
    /// The user32/kernel32 calls that read the focused control of another program (the payment
    /// assistant's amount capture, mode 1).
    /// </summary>
    public class Win32Api
    {
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetCurrentThreadId();

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);

        [DllImport("user32.dll")]
        public static extern int AttachThreadInput(IntPtr idAttach, IntPtr idAttachTo, int fAttach);

        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(int hWnd, int msg, int wParam, StringBuilder lParam);
    }
}
