/*
 * Converts amounts between fen strings and yuan, adds the currency symbol and validates typed
 * amounts. The symbol comes from DynamicDataUtil.MONEY_SYMBOL, which login sets from the
 * merchant's fee symbol, and falls back to ¥ when it is empty.
 */
using System;
using System.Text.RegularExpressions;

namespace DalneVia.tools
{
    /// <summary>
    /// 金额转换处理
    /// </summary>
    public class MoneyUtil
    {
        /// <summary>
        /// The integer part is 0 or up to ten digits with no leading zero, optionally followed by a
        /// bare dot or by a dot and one or two decimals. So "12.5" and "12." match, while "012" and
        /// "1.234" do not.
        /// </summary>
        private static readonly String REGEX_MONEY = "^([1-9]\\d{0,9}|0)([.]?|(\\.\\d{1,2})?)$";

        public static string formatMoneyFenZhYuan(string fen)
        {
            try
            {
                if (StringsUtil.IsNullOrEmptyStr(fen) || !StringsUtil.IsNumeric(fen))
                {
                    return fen;
                }
                // Dividing by 100 gives yuan with two decimals, so "1234" becomes "12.34". Empty
                // or non-numeric input is returned unchanged.
                double yuan = double.Parse(fen) / 100;
                return yuan.ToString("#0.00");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("MoneyUtil.formatMoneyFenZhYuan============" + ex);
            }
            return fen;
        }

        public static long formatMoneyYuanZhFen(string yuan)
        {
            try
            {
                if (StringsUtil.IsNullOrEmptyStr(yuan) || !StringsUtil.IsNumeric(yuan))
                {
                    return 0;
                }
                // Multiplying by 100 gives fen. Convert.ToInt64 rounds to the nearest whole
                // number, which absorbs floating error such as 0.29 * 100 = 28.999… giving 29.
                return Convert.ToInt64(double.Parse(yuan) * 100);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("MoneyUtil.formatMoneyYuanZhFen============" + ex);
            }
            return 0;
        }

        public static string formatSymbolMoneyFenZhYuan(string fen)
        {
            try
            {
                if (StringsUtil.IsNullOrEmptyStr(fen) || !StringsUtil.IsNumeric(fen))
                {
                    return fen;
                }
                double yuan = double.Parse(fen) / 100;
                return getMoneySymbol() + yuan.ToString("#0.00");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("MoneyUtil.formatSymbolMoneyFenZhYuan============" + ex);
            }
            return fen;
        }

        public static string FormatSymbolShowMoney(String yuan)
        {
            return getMoneySymbol() + yuan;
        }

        public static string formatSymbolMoney(string money)
        {
            try
            {
                return getMoneySymbol() + money;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("MoneyUtil.formatSymbolMoney============" + ex);
            }
            return getMoneySymbol() + "0.00";
        }

        public static string getMoneySymbol()
        {
            if (StringsUtil.IsNullOrEmptyStr(DynamicDataUtil.MONEY_SYMBOL))
            {
                return "¥";
            }
            return DynamicDataUtil.MONEY_SYMBOL;
        }

        public static bool isCheckMoney(String money)
        {
            // Zero in its usual written forms gets its own tip before the pattern check. "0.000"
            // is not in this list and is rejected by the pattern instead.
            if (StringsUtil.IsNullOrEmptyStr(money) || "0".Equals(money) || "0.0".Equals(money) || "0.00".Equals(money) || "0.".Equals(money))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000178"));
                return false;
            }
            if (!Regex.IsMatch(money, REGEX_MONEY))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000362"));
                return false;
            }
            return true;
        }
    }
}
