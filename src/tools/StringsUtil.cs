/*
 * String checks for amounts, phone numbers and blank text, plus one cleanup of spaces around a
 * decimal point. All the regex checks throw on a null string, while IsNullOrEmptyStr accepts null.
 */
using System;
using System.Text.RegularExpressions;
using DalneVia.contant;
using System.Windows.Forms;
using System.Text;

namespace DalneVia.tools
{
    public static class StringsUtil
    {

        /// <summary>
        /// 判断是否为数字（包括整数和小数）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumeric(this string str)
        {
            // Optional sign, digits, optional point, optional digits: -3.14 and 12. match, .5 and
            // 1e3 do not.
            Regex reg = new Regex("^[+-]?\\d+[.]?\\d*$");
            return reg.IsMatch(str);
        }

        /// <summary>
        /// 判断是否为非负数（最多10位整数和小数点后最多2位）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumber(this string str)
        {
            // A single 0 or up to ten digits without a leading zero, then nothing, a bare point,
            // or a point with one or two digits: 0.5, 12. and 1234567890.99 match; 01, 1.234 and
            // 12345678901 do not.
            Regex reg = new Regex("^([1-9]\\d{0,9}|0)([.]?|(\\.\\d{1,2})?)$");
            return reg.IsMatch(str);
        }

        /// <summary>
        /// 判断是否只是有数字组成
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumericOnly(this string str)
        {
            // The * lets an empty string pass as digits-only.
            return Regex.IsMatch(str, "^[0-9]*$");
        }

        /// <summary>
        /// 判断是否包含数字或英文
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumericOrLetters(this string str)
        {
            // Unanchored, so one ASCII letter or digit anywhere is enough: x! returns true.
            Regex reg = new Regex("[a-zA-Z0-9]");
            return reg.IsMatch(str);
        }

        /// <summary>
        /// 判断字符串是否为空
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNullOrEmptyStr(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return true;
            }
            // Whitespace-only text counts as empty; null is accepted because an extension method
            // can be called on a null reference.
            if (str.Trim().Length == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 检查是否是手机号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsCheckPhone(string str)
        {
            // Exactly 11 digits starting with 1, with no spaces or country prefix.
            Regex reg = new Regex("^1\\d{10}$");
            return reg.IsMatch(str);
        }

        /// <summary>
        /// 去除多余的空字符(去除.附近的特殊字符)
        /// </summary>
        /// <param name="str">带“.”的字符串</param>
        /// <returns></returns>
        public static string WipeOffEmptyString(string str)
        {
            try
            {
                LogHelper.WriteLog("StringUtils.WipeOffEmptyString去除空字符串=============" + str);
                if (IsNullOrEmptyStr(str))
                {
                    return string.Empty;
                }
                else if (!str.Contains("."))
                {
                    return str;
                }
                // Only one point is allowed: 12 . 50 becomes 12.50, while 1.2.3 logs and returns
                // empty. Text without a point is returned untouched, spaces included.
                string[] strArr = str.Split('.');
                if (strArr == null || strArr.Length == 0 || strArr.Length != 2)
                {
                    LogHelper.WriteLog("WipeOffEmptyString:strArr == null || strArr.Length == 0 || strArr.Length != 2");
                    return string.Empty;
                }
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append(strArr[0].TrimEnd()); //去除“.”前面的空字符串
                strBuilder.Append(".");
                strBuilder.Append(strArr[1].TrimStart()); //去除“.”后面的空字符串
                return strBuilder.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("WipeOffEmptyString:" + ex);
            }
            return string.Empty;
        }
    }
}
