/*
 * Registers and unregisters system-wide hotkeys for a control's window through user32. A key code
 * string is either a plain Keys value or a modifier and a Keys value joined by QuickKeyUtil's
 * separator. It is parsed into the modifier flags and virtual key that RegisterHotKey takes. When
 * parsing or registering throws, the id is unregistered and a fixed fallback key is registered
 * under it instead.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DalneVia.tools
{
    public class HotKeyUtil
    {
        /// <summary>
        /// Used as the hotkey id; Windows returns it as the wParam of the WM_HOTKEY message sent to
        /// the control's window, which is how a handler tells the two hotkeys apart.
        /// </summary>
        public static readonly int HOTKEY_WPARAM_8801 = 8801;
        public static readonly int HOTKEY_WPARAM_8802 = 8802;

        #region 广州快捷键

        [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, Keys vk);   //注册热键

        [DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);   //注销热键

        /// <summary>
        /// 快捷键
        /// </summary>
        public static void RegisterCommonHotKey(Control control, int wparam, string keyCode)
        {
            if (StringsUtil.IsNullOrEmptyStr(keyCode))
            {
                // Only these two ids get a default when no code is configured; any other id keeps
                // whatever was passed.
                if (HOTKEY_WPARAM_8801 == wparam)
                {
                    keyCode = "123";
                }
                else if (HOTKEY_WPARAM_8802 == wparam)
                {
                    keyCode = "17@79";
                }
            }
            try
            {
                if (keyCode.Contains(QuickKeyUtil.SIGN_STRING))
                {
                    string[] keyCodes = keyCode.Split(QuickKeyUtil.SIGN_CHAR);
                    // A code that does not split into exactly two parts, or whose first part
                    // matches none of the three modifier constants, registers nothing and throws
                    // nothing.
                    if (keyCodes != null && keyCodes.Length == 2)
                    {
                        Keys vk = (Keys)Convert.ToInt32(keyCodes[1]);
                        if (ConfigConstantUtil.KEY_SHIFT.Equals(keyCodes[0]))
                        {
                            // The modifier arguments are the Win32 flags MOD_SHIFT 4, MOD_CONTROL
                            // 2 and MOD_ALT 1.
                            RegisterHotKey(control.Handle, wparam, 4, vk);  //shift
                        }
                        else if (ConfigConstantUtil.KEY_CTRL.Equals(keyCodes[0]))
                        {
                            RegisterHotKey(control.Handle, wparam, 2, vk);  //ctrl
                        }
                        else if (ConfigConstantUtil.KEY_ALT.Equals(keyCodes[0]))
                        {
                            RegisterHotKey(control.Handle, wparam, 1, vk);  //alt
                        }
                    }
                }
                else
                {
                    Keys vk = (Keys)Convert.ToInt32(keyCode);
                    RegisterHotKey(control.Handle, wparam, 0, vk);  //不含
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("RegisterCommonHotKey===========keyCode:" + keyCode + ";=======" + exception);
                // Frees the id before the fallback is registered under it; RegisterHotKey's false
                // return is not checked, so only thrown errors, such as a non-numeric code, reach
                // this path.
                UnRegisterCommonHotKey(control, wparam);
                try
                {
                    if (HOTKEY_WPARAM_8801 == wparam)
                    {
                        RegisterHotKey(control.Handle, wparam, 0, Keys.F12);
                    }
                    else if (HOTKEY_WPARAM_8802 == wparam)
                    {
                        RegisterHotKey(control.Handle, wparam, 2, Keys.O);
                    }
                }
                catch (Exception fallbackException)
                {
                    // Where user32 is absent the fallback fails as well; it must not stop the caller.
                    LogHelper.WriteLog("RegisterCommonHotKey fallback===========" + fallbackException);
                }
            }
        }

        /// <summary>
        /// 快捷键註销
        /// </summary>
        public static void UnRegisterCommonHotKey(Control control, int wparam)
        {
            try
            {
                UnregisterHotKey(control.Handle, wparam);
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("UnRegisterCommonHotKey:wparam===========" + wparam + ",e:" + exception);
            }
        }
        #endregion
    }
}
