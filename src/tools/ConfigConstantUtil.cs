/*
 * Turns raw string settings from ConfigUtil.getConfigModel() into typed values for the rest of the
 * program: the bank code and server URL, the search retry count and interval, print image sizes,
 * offsets and delays, and the hotkeys for payment screens. Numeric getters fall back to fixed
 * defaults when a setting is empty or rejected by StringsUtil, and two of them also write that
 * default back through ConfigUtil.setValue. Each Is* hotkey check reads one setting and treats an
 * empty setting as a built-in default key. Otherwise it hands the setting to IsPressKey to compare
 * with the pressed key. The Get*Symbol methods return the display name for the same setting, with
 * the same default. Each public method catches and logs any exception and then returns its
 * default, so callers never see a throw from here.
 */
using System;
using System.Windows.Forms;

namespace DalneVia.tools
{
    /// <summary>
    /// 配置常量工具
    /// </summary>
    public class ConfigConstantUtil
    {
        /// <summary>
        /// Modifier codes that can appear before the separator in a combined hotkey setting; the
        /// values equal the numeric Keys.ShiftKey, Keys.ControlKey and Keys.Menu.
        /// </summary>
        public static string KEY_SHIFT = "16";

        public static string KEY_CTRL  = "17";

        public static string KEY_ALT  = "18";

        //银行编码缓存
        private static string BANKCODE = "";

        //服务地址缓存
        private static string SERVERURL = "";

        /// <summary>
        /// 获取合作机构编码
        /// </summary>
        /// <returns></returns>
        public static string GetBankCode()
        {
            try
            {
                // The cached value is reused only when it is non-empty, so an empty BackCode in
                // the configuration is read again on every call instead of being cached.
                if(!StringsUtil.IsNullOrEmptyStr(BANKCODE))
                {
                    return BANKCODE;
                }
                // Once stored in the static field, the value is never re-read, and nothing in this
                // class clears it, so later configuration changes are not seen by this getter.
                BANKCODE = ConfigUtil.getConfigModel().BackCode;
                return BANKCODE;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetBankCode============"+ex);
            }
            // Reached only after an exception, for example when getConfigModel throws; the cache
            // is left unchanged.
            return string.Empty;
        }

        /// <summary>
        /// 获取服务端地址
        /// </summary>
        /// <returns></returns>
        public static string GetServerUrl()
        {
            try
            {
                // Same caching rule as GetBankCode: only a non-empty ServerUrl is kept, and once
                // kept it is not read again.
                if (!StringsUtil.IsNullOrEmptyStr(SERVERURL))
                {
                    return SERVERURL;
                }
                SERVERURL = ConfigUtil.getConfigModel().ServerUrl;
                return SERVERURL;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetServerUrl============" + ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取搜索循环次数
        /// </summary>
        /// <returns></returns>
        public static int GetSearchCountValue()
        {
            try
            {
                string searchCount = ConfigUtil.getConfigModel().COMMON_SEARCHCOUNT;
                // A missing setting, or one that IsNumericOnly rejects, falls back to 10 before
                // parsing.
                if (StringsUtil.IsNullOrEmptyStr(searchCount) || !StringsUtil.IsNumericOnly(searchCount))
                {
                    searchCount = "10";
                }
                // A digit string too large for an int makes int.Parse throw OverflowException, and
                // the catch below then returns the same default of 10.
                return int.Parse(searchCount);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetSearchCountValue转换出现异常============" + ex);
            }
            return 10;
        }


        /// <summary>
        /// 获取搜索循环间隔
        /// </summary>
        /// <returns></returns>
        public static int GetSearchIntervalValue()
        {
            try
            {
                string searchInterval =  ConfigUtil.getConfigModel().COMMON_SEARCHINTERVAL;
                if (StringsUtil.IsNullOrEmptyStr(searchInterval) || !StringsUtil.IsNumericOnly(searchInterval))
                {
                    searchInterval = "3";
                }
                // The setting is in seconds and the result is in milliseconds: "5" gives 5000. An
                // empty or rejected setting gives 3 * 1000 = 3000, the same value the catch
                // returns.
                return int.Parse(searchInterval)*1000;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetSearchIntervalValue============" + ex);
            }
            return 3000;
        }

        /// <summary>
        /// 是否确认支付
        /// </summary>
        /// <returns></returns>
        public static bool IsSurePay(KeyEventArgs keyEventArgs)
        {
            try
            {
                
                // An empty QucikSurePay setting means Enter. Any other value is matched only
                // through IsPressKey, so Enter no longer confirms unless it is the configured key.
                string flagKey = ConfigUtil.getConfigModel().QucikSurePay;
                if (StringsUtil.IsNullOrEmptyStr(flagKey)&&keyEventArgs.KeyCode == Keys.Enter)
                {
                    return true;
                }
                
                // With an empty setting and a key other than Enter, IsPressKey receives an empty
                // string, fails to convert it, and returns false from its own catch.
                return  IsPressKey(flagKey, keyEventArgs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.IsSurePayValue转换出现异常============" + ex);
            }
            // Fallback used only after an exception, such as getConfigModel throwing: it behaves
            // as if no key were configured.
            if (keyEventArgs.KeyCode == Keys.Enter)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否变更支付方式
        /// </summary>
        /// <returns></returns>
        public static bool IsChangePay(KeyEventArgs keyEventArgs)
        {
            try
            {
                // Same flow as IsSurePay, with Space as the default key for QuickChangePay.
                string flagKey =  ConfigUtil.getConfigModel().QuickChangePay;
                if (StringsUtil.IsNullOrEmptyStr(flagKey) && keyEventArgs.KeyCode == Keys.Space)
                {
                    return true;
                }
                
                return IsPressKey(flagKey, keyEventArgs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.IsChangePayValue转换出现异常============" + ex);
            }
            if (keyEventArgs.KeyCode == Keys.Space)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 是否关闭对话框
        /// </summary>
        /// <returns></returns>
        public static bool IsCloseDialog(KeyEventArgs keyEventArgs)
        {
            try
            {
                string flagKey = ConfigUtil.getConfigModel().QuickCloseDialog;
                // Unlike the other checks, Escape closes the dialog whether or not
                // QuickCloseDialog is set. F3 counts only when the setting is empty, and a
                // configured key is accepted in addition to Escape.
                if (StringsUtil.IsNullOrEmptyStr(flagKey))
                {
                    if (keyEventArgs.KeyCode == Keys.F3 || keyEventArgs.KeyCode == Keys.Escape)
                    {
                        return true;
                    }
                }
                if (keyEventArgs.KeyCode == Keys.Escape)
                {
                    return true;
                }
                return IsPressKey(flagKey, keyEventArgs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.IsCloseDialog转换出现异常============" + ex);
            }
            // After an exception, both defaults, F3 and Escape, are accepted.
            if (keyEventArgs.KeyCode == Keys.F3 || keyEventArgs.KeyCode == Keys.Escape)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否去打印
        /// </summary>
        /// <returns></returns>
        public static bool IsToPrint(KeyEventArgs keyEventArgs)
        {
            try
            {
                
                string flagKey = ConfigUtil.getConfigModel().QuickPrint;
                // Enter is the default key when QuickPrint is empty, following the same flow as
                // IsSurePay.
                if (StringsUtil.IsNullOrEmptyStr(flagKey) && keyEventArgs.KeyCode == Keys.Enter)
                {
                    return true;
                }

                return IsPressKey(flagKey, keyEventArgs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.IsCloseDialog转换出现异常============" + ex);
            }
            if (keyEventArgs.KeyCode == Keys.Enter)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否继续收银
        /// </summary>
        /// <returns></returns>
        public static bool IsGoonSearch(KeyEventArgs keyEventArgs)
        {
            try
            {
                string flagKey = ConfigUtil.getConfigModel().QuickGoonSearch;
                // Enter is the default for QuickGoonSearch, so with all three settings empty,
                // Enter satisfies IsGoonSearch, IsSurePay and IsToPrint alike.
                if (StringsUtil.IsNullOrEmptyStr(flagKey) && keyEventArgs.KeyCode == Keys.Enter)
                {
                    return true;
                }
                return IsPressKey(flagKey, keyEventArgs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.IsGoonSearch 转换出现异常============" + ex);
            }
            if (keyEventArgs.KeyCode == Keys.Enter)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否撤单
        /// </summary>
        /// <param name="keyEventArgs"></param>
        /// <returns></returns>
        public static bool IsRevokeOrder(KeyEventArgs keyEventArgs)
        {
            try
            {
                // The revoke check reads the QuickRepayBack setting and defaults to Space, the
                // same default key as IsChangePay.
                string flagKey = ConfigUtil.getConfigModel().QuickRepayBack;
                if (StringsUtil.IsNullOrEmptyStr(flagKey) && keyEventArgs.KeyCode == Keys.Space)
                {
                    return true;
                }
                return IsPressKey(flagKey, keyEventArgs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.IsGoonSearch 转换出现异常============" + ex);
            }
            if (keyEventArgs.KeyCode == Keys.Space)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否退出登录
        /// </summary>
        /// <param name="keyEventArgs"></param>
        /// <returns></returns>
        public static bool IsOutLogin(KeyEventArgs keyEventArgs)
        {
            try
            {
                string flagKey = ConfigUtil.getConfigModel().QucikOutLogin;
                // F2 is the default when QucikOutLogin is empty.
                if (StringsUtil.IsNullOrEmptyStr(flagKey) && keyEventArgs.KeyCode == Keys.F2)
                {
                    return true;
                }
                return IsPressKey(flagKey, keyEventArgs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.IsOutLogin 转换出现异常============" + ex);
            }
            if (keyEventArgs.KeyCode == Keys.F2)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="form"></param>
        public static void CloseDialog(Form form)
        {
            try
            {
                // Any exception from Close, including one from a null form, is logged and
                // swallowed, so the caller gets no sign that the form stayed open.
                form.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.CloseDialog============" + ex);
            }
        }

        /// <summary>
        /// Matches a stored hotkey string against a key event. A setting containing
        /// QuickKeyUtil.SIGN_STRING is read as a modifier code and a key code split by SIGN_CHAR:
        /// for example, "17" plus the separator plus n matches only when Control is the sole
        /// modifier and KeyCode equals (Keys)n. Any other setting is treated as one key code. A
        /// null setting, a non-numeric part or a missing second part throws and ends in the catch,
        /// which returns false.
        /// </summary>
        private static bool IsPressKey(string pressKey,KeyEventArgs keyEventArgs)
        {
            try
            {
               
                if (pressKey.Contains(QuickKeyUtil.SIGN_STRING))
                {
                    string[] keys = pressKey.Split(QuickKeyUtil.SIGN_CHAR);
                    Keys lastKey = (Keys)Convert.ToInt32(keys[1]);
                    // Modifiers is compared with ==, so Ctrl+Shift with the right key does not
                    // match a Control setting. A first part other than 16, 17 or 18 never matches.
                    if (KEY_SHIFT.Equals(keys[0]))
                    {
                        if (keyEventArgs.Modifiers == Keys.Shift && keyEventArgs.KeyCode == lastKey)
                        {
                            return true;
                        }
                    }
                    else if (KEY_CTRL.Equals(keys[0]))
                    {
                        if (keyEventArgs.Modifiers == Keys.Control && keyEventArgs.KeyCode == lastKey)
                        {
                            return true;
                        }
                    }
                    else if (KEY_ALT.Equals(keys[0]))
                    {
                        if (keyEventArgs.Modifiers == Keys.Alt && keyEventArgs.KeyCode == lastKey)
                        {
                            return true;
                        }
                    }
                        
                    return false;
                }

                // A single-key setting ignores Modifiers, so Shift or Ctrl held with that key
                // still matches.
                Keys singleKey = (Keys)Convert.ToInt32(pressKey);
                if (keyEventArgs.KeyCode == singleKey)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.IsPressKey============" + ex);
            }
            return false;
        }

        /// <summary>
        /// 获取确认支付符号
        /// </summary>
        /// <returns></returns>
        public static string GetSurePaySymbol()
        {
            try
            {
                // ConversionKeyCode turns the stored setting into a display name. When that name
                // is empty, the name of IsSurePay's default key, Enter, is used, so the label and
                // the working default agree.
                string symbol = QuickKeyUtil.ConversionKeyCode(ConfigUtil.getConfigModel().QucikSurePay);
                if (StringsUtil.IsNullOrEmptyStr(symbol))
                {
                    symbol = "Enter";
                }
                return symbol;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetSurePaySymbol============" + ex);
            }
            return "Enter";
        }

        /// <summary>
        /// 获取变更支付方式符号
        /// </summary>
        /// <returns></returns>
        public static string GetChangePaySymbol()
        {
            try
            {
                // Space here agrees with IsChangePay's default key.
                string symbol = QuickKeyUtil.ConversionKeyCode(ConfigUtil.getConfigModel().QuickChangePay);
                if (StringsUtil.IsNullOrEmptyStr(symbol))
                {
                    symbol = "Space";
                }
                return symbol;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetChangePaySymbol============" + ex);
            }
            return "Space";
        }

        /// <summary>
        /// 获取关闭对话框符号
        /// </summary>
        /// <returns></returns>
        public static string GetCloseDialogSymbol()
        {
            try
            {
                // Only F3 is given as the default label, although IsCloseDialog also accepts
                // Escape.
                string symbol = QuickKeyUtil.ConversionKeyCode(ConfigUtil.getConfigModel().QuickCloseDialog);
                if (StringsUtil.IsNullOrEmptyStr(symbol))
                {
                    symbol = "F3";
                }
                return symbol;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetCloseDialogSymbol============" + ex);
            }
            return "F3";
        }

        /// <summary>
        ///  获取继续收银的符号
        /// </summary>
        /// <returns></returns>
        public static string GetGoonSearchSymbol()
        {
            try
            {
                // Enter matches IsGoonSearch's default key.
                string symbol = QuickKeyUtil.ConversionKeyCode(ConfigUtil.getConfigModel().QuickGoonSearch);
                if (StringsUtil.IsNullOrEmptyStr(symbol))
                {
                    symbol = "Enter";
                }
                return symbol;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetGoonSearchSymbol============" + ex);
            }
            return "Enter";
        }

        /// <summary>
        ///  获取撤单的符号
        /// </summary>
        /// <returns></returns>
        public static string GetRepayBackSymbol()
        {
            try
            {
                // Space matches IsRevokeOrder's default key, which reads the same QuickRepayBack
                // setting.
                string symbol = QuickKeyUtil.ConversionKeyCode(ConfigUtil.getConfigModel().QuickRepayBack);
                if (StringsUtil.IsNullOrEmptyStr(symbol))
                {
                    symbol = "Space";
                }
                return symbol;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetRepayBackSymbol============" + ex);
            }
            return "Space";
        }

        /// <summary>
        ///  获取打印的符号
        /// </summary>
        /// <returns></returns>
        public static string GetPrintSymbol()
        {
            try
            {
                // Enter matches IsToPrint's default key.
                string symbol = QuickKeyUtil.ConversionKeyCode(ConfigUtil.getConfigModel().QuickPrint);
                if (StringsUtil.IsNullOrEmptyStr(symbol))
                {
                    symbol = "Enter";
                }
                return symbol;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetPrintSymbol============" + ex);
            }
            return "Enter";
        }

        /// <summary>
        /// 获取打印时图片宽度
        /// </summary>
        /// <returns></returns>
        public static int GetPrintPicWidth()
        {
            try
            {
                // A missing or rejected width is replaced by 194, and that default is saved under
                // PRINT_PIC_WIDTH so the next read finds a number. A value that passes the check
                // but fails int.Parse reaches the catch and is not saved.
                string width = ConfigUtil.getConfigModel().PRINT_PIC_WIDTH;
                //添加数字判断
                if (StringsUtil.IsNullOrEmptyStr(width)||!StringsUtil.IsNumericOnly(width))
                {
                    // 写入默认值
                    ConfigUtil.setValue("PRINT_PIC_WIDTH", Convert.ToString(194));
                    return 194;
                }
                return int.Parse(width);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetPrintPicWidth============" + ex);
            }
            return 194;
        }

        /// <summary>
        /// 获取打印时图片高度
        /// </summary>
        /// <returns></returns>
        public static int GetPrintPicHeight()
        {
            try
            {
                // Same rule as GetPrintPicWidth, with 70 as the default saved under
                // PRINT_PIC_HEIGHT.
                string height = ConfigUtil.getConfigModel().PRINT_PIC_HEIGHT;
                //添加数字判断
                if (StringsUtil.IsNullOrEmptyStr(height) || !StringsUtil.IsNumericOnly(height))
                {
                    // 写入默认值
                    ConfigUtil.setValue("PRINT_PIC_HEIGHT", Convert.ToString(70));
                    return 70;
                }
                return int.Parse(height);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetPrintPicHeight============" + ex);
            }
            return 70;
        }

        /// <summary>
        /// 获取打印屏幕请求分辨率-》宽度
        /// </summary>
        /// <returns></returns>
        public static int GetPrintPicPixelWidth()
        {
            try
            {
                // Here a missing or rejected value returns 0 and nothing is written back, unlike
                // the image width and height getters.
                string width = ConfigUtil.getConfigModel().PRINT_PIC_PIXEL_WIDTH;
                //添加数字判断
                if (StringsUtil.IsNullOrEmptyStr(width) || !StringsUtil.IsNumericOnly(width))
                {
                    return 0;
                }
                return int.Parse(width);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetPrintPicPixelWidth============" + ex);
            }
            return 0;
        }


        /// <summary>
        /// 获取打印屏幕请求分辨率-》高度
        /// </summary>
        /// <returns></returns>
        public static int GetPrintPicPixelHeight()
        {
            try
            {
                // Same as GetPrintPicPixelWidth: 0 for missing or rejected values.
                string height = ConfigUtil.getConfigModel().PRINT_PIC_PIXEL_HEIGHT;
                //添加数字判断
                if (StringsUtil.IsNullOrEmptyStr(height) || !StringsUtil.IsNumericOnly(height))
                {
                    return 0;
                }
                return int.Parse(height);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetPrintPicPixelHeight============" + ex);
            }
            return 0;
        }


        /// <summary>
        /// 是否返回上一页
        /// </summary>
        /// <returns></returns>
        public static bool IsReturnPage()
        {
            try
            {
                string returnPage = ConfigUtil.getConfigModel().PRINT_RETURNPAGE;
                // Only the exact string "2" returns false; an empty or other value, or an
                // exception, returns true.
                if(!StringsUtil.IsNullOrEmptyStr(returnPage)&&"2".Equals(returnPage))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.IsReturnPage============" + ex);
            }
            return true;
        }

        /// <summary>
        /// 获取时间间隔-秒
        /// </summary>
        /// <returns></returns>
        public static int GetPrintTimeInterval()
        {
            try
            {
                string timeInterval = ConfigUtil.getConfigModel().PRINT_TIME_INTERVAL;
                // Validation here uses IsNumber rather than IsNumericOnly, and parsing uses
                // double.Parse, so a setting such as "1.5", if IsNumber accepts it, becomes 1.5 *
                // 1000 = 1500 milliseconds.
                if (StringsUtil.IsNullOrEmptyStr(timeInterval) || !StringsUtil.IsNumber(timeInterval))
                {
                    return 0;
                }
                // The product goes through a string before int.Parse: 1500.0 prints as "1500",
                // which parses. Any exception from either parse returns 0 from the catch.
                string result= Convert.ToString((double.Parse(timeInterval)) * 1000);
                return int.Parse(result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetPrintTimeInterval============" + ex);
            }
            return 0;
        }

        /// <summary>
        /// 打印时向下移动
        /// </summary>
        /// <returns></returns>
        public static int GetPrintGoPage()
        {
            try
            {
                string goPage = ConfigUtil.getConfigModel().PRINT_GOPAGE;
                //添加数字判断
                if (StringsUtil.IsNullOrEmptyStr(goPage) || !StringsUtil.IsNumericOnly(goPage))
                {
                    return 125;
                }
                return int.Parse(goPage);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetPrintGoPage============" + ex);
            }
            return 125;
        }

        /// <summary>
        /// 获取打印二维码宽度
        /// </summary>
        /// <returns></returns>
        public static int GetPrintQrcodeWidth()
        {
            try
            {
                string qrcodeWidth = ConfigUtil.getConfigModel().PRINT_QRCODEWIDTH;

                //添加数字判断
                if (StringsUtil.IsNullOrEmptyStr(qrcodeWidth) || !StringsUtil.IsNumericOnly(qrcodeWidth))
                {
                    return 150;
                }
                return int.Parse(qrcodeWidth);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ConfigConstantUtil.GetPrintQrcodeWidth============" + ex);
            }
            return 150;
        }
    }
}
