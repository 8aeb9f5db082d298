/*
 * Turns stored shortcut codes into readable key names, keeps the set of keys left alone during
 * payment entry, and builds the shortcut hint texts for each screen. ConversionKeyCode reads
 * numeric Keys values, single or joined by SIGN_CHAR. GetPayBlackQuickKey fills one shared static
 * set on first use. The GetTips methods take a template from ResourceCulture.GetString and swap
 * its placeholders for configured key names from ConfigConstantUtil or fixed names such as Return
 * and Space.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using DalneVia.contant;
using System.Text;

namespace DalneVia.tools
{
    public class QuickKeyUtil
    {
        /// <summary>
        /// Separator between the two key codes of a stored combination, e.g. 17@65.
        /// </summary>
        public const char SIGN_CHAR = '@';
        public const string SIGN_STRING = "@";

        /// <summary>
        /// 支付中按键黑名单
        /// </summary>
        private static HashSet<Keys> PAY_QUICKKEY_BLACKKEY = new HashSet<Keys>();

        /// <summary>
        /// 快捷键转换
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ConversionKeyCode(string key)
        {
            // Results: 13 gives Enter, 112 gives F1 and 17@65 gives Ctrl + A. A blank key returns
            // empty; text that is not a number throws inside the try, is logged and returns empty.
            string keyCode = string.Empty;
            try
            {
                if (key.IsNullOrEmptyStr())
                {
                    return string.Empty;
                }
                if (key.Contains(SIGN_STRING))
                {
                    string[] keyTwo = key.Split(SIGN_CHAR);
                    // Only a two-part split is handled: 1@2@3 leaves keyCode empty, and an empty
                    // side such as 17@ fails the number conversion and also returns empty.
                    if (keyTwo != null && keyTwo.Length == 2) // 组合键
                    {
                        StringBuilder builder = new StringBuilder(); ;
                        int keynumone = Convert.ToInt32(keyTwo[0]);
                        int keynumtwo = Convert.ToInt32(keyTwo[1]);
                        // 13, 17 and 18 are named by hand because their Keys names differ from
                        // what users expect: 17 is ControlKey, 18 is Menu, and 13 is shared by
                        // Return and Enter.
                        if (keynumone == 13) //回车
                        {
                            builder.Append("Enter");
                        }
                        else if (keynumone == 17)
                        {
                            builder.Append("Ctrl");
                        }
                        else if (keynumone == 18)
                        {
                            builder.Append("Alt");
                        }
                        else
                        {
                            // Any other code prints its Keys enum name, so 65 becomes A.
                            builder.Append((Keys)keynumone);
                        }
                        builder.Append(" + ");
                        if (keynumtwo == 13) //回车
                        {
                            builder.Append("Enter");
                        }
                        else if (keynumtwo == 17)
                        {
                            builder.Append("Ctrl");
                        }
                        else if (keynumtwo == 18)
                        {
                            builder.Append("Alt");
                        }
                        else
                        {
                            builder.Append((Keys)keynumtwo);
                        }
                        keyCode = builder.ToString();
                    }
                }
                else //单键
                {
                    // The single-key path maps only 13 by hand; 17 alone would print ControlKey
                    // and 18 Menu.
                    int keynum = Convert.ToInt32(key);
                    if (keynum == 13) //回车
                    {
                        return "Enter";
                    }
                    else
                    {
                        keyCode = Convert.ToString((Keys)keynum);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("QuickKeyUtil.ConversionKeyCode 转换失败============" + e);
                keyCode = string.Empty;
            }
            return keyCode;
        }

        /// <summary>
        /// 获取支付黑名单,这部分数字键不需要处理
        /// </summary>
        /// <returns></returns>
        public static HashSet<Keys> GetPayBlackQuickKey()
        {
            // The set is filled once and the same instance is returned on every call, so a caller
            // that adds or removes keys changes it for everyone; the Count check is what prevents
            // a second fill.
            if (PAY_QUICKKEY_BLACKKEY.Count > 0)
            {
                return PAY_QUICKKEY_BLACKKEY;
            }
            // 24 keys: both digit rows (numpad and top row), Back, Delete, and both point keys,
            // Decimal and OemPeriod.
            PAY_QUICKKEY_BLACKKEY.Add(Keys.NumPad0); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.NumPad1); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.NumPad2); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.NumPad3); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.NumPad4); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.NumPad5); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.NumPad6); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.NumPad7); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.NumPad8); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.NumPad9);
            PAY_QUICKKEY_BLACKKEY.Add(Keys.D0); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.D1); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.D2); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.D3); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.D4); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.D5); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.D6); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.D7); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.D8); 
            PAY_QUICKKEY_BLACKKEY.Add(Keys.D9);
            PAY_QUICKKEY_BLACKKEY.Add(Keys.Back);
            PAY_QUICKKEY_BLACKKEY.Add(Keys.Delete);
            PAY_QUICKKEY_BLACKKEY.Add(Keys.Decimal);
            PAY_QUICKKEY_BLACKKEY.Add(Keys.OemPeriod);
            return PAY_QUICKKEY_BLACKKEY;
        }

        /// <summary>
        /// 获取支付页面提醒
        /// </summary>
        /// <returns></returns>
        public static string GetTipsInPayPage()
        {
            // {msg1} and {msg2} become the configured confirm and change-pay keys; String.Replace
            // leaves the template as it is when a placeholder is absent.
            return ResourceCulture.GetString("TORDARIA000077").Replace("{msg1}", ConfigConstantUtil.GetSurePaySymbol()).Replace("{msg2}", ConfigConstantUtil.GetChangePaySymbol());
        }

        /// <summary>
        /// 查询页面快捷键说明
        /// </summary>
        /// <returns></returns>
        public static string GetTipsSearch()
        {
            // Key names such as Return and Space in these hints are literal text, not read from
            // configuration, so changing those bindings elsewhere does not update them.
            return ResourceCulture.GetString("TORDARIA000074").Replace("{msg}", "Return");
        }

        /// <summary>
        /// 获取余额页面提醒
        /// </summary>
        /// <returns></returns>
        public static string GetTipsInBalancePage()
        {
            return ResourceCulture.GetString("TORDARIA000095").Replace("{msg1}", "Space").Replace("{msg2}", ConfigConstantUtil.GetPrintSymbol());
        }

        /// <summary>
        /// 获取在流水主界面的提醒
        /// </summary>
        /// <returns></returns>
        public static string GetTipsInFlowPage()
        {
            return ResourceCulture.GetString("TORDARIA000062");
        }

        /// <summary>
        /// 获取在流水详情界面的提醒
        /// </summary>
        /// <returns></returns>
        public static string GetTipsInFlowDetailPage()
        {
            return ResourceCulture.GetString("TORDARIA000103").Replace("{msg}", ConfigConstantUtil.GetPrintSymbol());
        }

        /// <summary>
        /// 获取在待提交流水详情界面的提醒
        /// </summary>
        /// <returns></returns>
        public static string GetTipsInFlowNoPayPage()
        {
            return ResourceCulture.GetString("TORDARIA000416");
        }

        /// <summary>
        /// 弹框操作提示
        /// </summary>
        /// <returns></returns>
        public static string GetTipsCloseDialog()
        {
            return ResourceCulture.GetString("TORDARIA000122").Replace("{msg}", ConfigConstantUtil.GetCloseDialogSymbol());
        }

        /// <summary>
        /// 获取收钱码的提醒
        /// </summary>
        /// <returns></returns>
        public static string GetTipsNativeDialog()
        {
            return ResourceCulture.GetString("TORDARIA000126").Replace("{msg1}", "Return").Replace("{msg2}", "Space");
        }

        /// <summary>
        /// 获取退款界面的提醒
        /// </summary>
        /// <returns></returns>
        public static string GetTipsRefundDialog()
        {
            // Three placeholders: the close key, Return, and the product name from
            // CustomStyle.GetTordariaName.
            return ResourceCulture.GetString("TORDARIA000143").Replace("{msg1}", ConfigConstantUtil.GetCloseDialogSymbol()).Replace("{msg2}", "Return").Replace("{msg3}", CustomStyle.GetTordariaName());
        }

        /// <summary>
        /// 获取补录弹框提示
        /// </summary>
        /// <returns></returns>
        public static string GetTipsSynchroDialog()
        {
            // Fills {msg1} from GetGoonSearchSymbol and {msg2} from GetRepayBackSymbol.
            return ResourceCulture.GetString("TORDARIA000415").Replace("{msg1}", ConfigConstantUtil.GetGoonSearchSymbol()).Replace("{msg2}", ConfigConstantUtil.GetRepayBackSymbol());
        }

        /// <summary>
        /// 获取支付成功弹框提示
        /// </summary>
        /// <returns></returns>
        public static string GetTipsPaySuccessDialog()
        {
            return ResourceCulture.GetString("TORDARIA000123").Replace("{msg1}", ConfigConstantUtil.GetCloseDialogSymbol()).Replace("{msg2}", ConfigConstantUtil.GetPrintSymbol());
        }
    }
}
