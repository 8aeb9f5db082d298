/*
 * Reads the text of the window that sits at the centre of a screen rectangle. GetPointCenterMoney
 * turns a location string into a centre point through OcrUtil.GetPointLocation, and GetPointMoney
 * asks the window under that point for its text with the Win32 WM_GETTEXT message.
 */
using log4net;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

namespace DalneVia.tools
{
    /// <summary>
    /// 抓取屏幕上指定位置的值
    /// </summary>
    public class PointMoneyUtil
    {
        /// <summary>
        /// WM_GETTEXT is the Win32 message that copies a window's text into a caller buffer;
        /// buffer_size caps that copy at 1024 characters.
        /// </summary>
        const int WM_GETTEXT = 0xD;
        const int buffer_size = 1024; //1024

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, StringBuilder lParam); //传字符串

        [DllImport("user32", EntryPoint = "GetWindowText", SetLastError = true)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImportAttribute("User32.dll")]
        static extern int GetClassName(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImportAttribute("User32.dll")]
        static extern IntPtr WindowFromPoint(Point Point);

        /// <summary>
        /// 从屏幕抓取指定位置的金额
        /// </summary>
        /// <param name="location">抓取位置</param>
        /// <returns>金额</returns>
        public static string GetPointCenterMoney(string location)
        {
            try
            {
                int[] locationArr = OcrUtil.GetPointLocation(location);
                if (locationArr == null || locationArr.Length != 4)
                {
                    return string.Empty;
                }
                // The four values are read as left, top, width and height, and the centre uses
                // integer division: [100, 200, 81, 30] gives (140, 215). Anything other than
                // exactly four values returns an empty string.
                int cptX = locationArr[0] + (locationArr[2]) / 2;
                int cptY = locationArr[1] + (locationArr[3]) / 2;
                return GetPointMoney(cptX, cptY); //中心点抓取
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PointMoneyUtil.GetPointCenterMoney=========" + e.Message, e);
            }
            return string.Empty;
        }

        private static string GetPointMoney(int x, int y)
        {
            try
            {
                //通过得到窗口的坐标获取窗口的hWnd
                IntPtr hWnd = WindowFromPoint(new Point(x, y));

                System.Text.StringBuilder strMsg = new System.Text.StringBuilder(buffer_size);
                // The return value is ignored, so the result is whatever text the window copied
                // into strMsg, logged before being returned.
                SendMessage(hWnd, WM_GETTEXT, buffer_size, strMsg);
                LogHelper.WriteLog("PointMoneyUtil.GetPointMoney  抓取金额=========" + strMsg);
                return strMsg.ToString();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PointMoneyUtil.GetPointMoney=========" + e.Message, e);
            }
            return string.Empty;
        }
    }
}
