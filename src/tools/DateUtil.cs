/*
 * Formats the current time and parses and compares date strings. Parsing and the default ToString
 * both follow the current culture's conventions. Parse failures become a fallback value (empty
 * string, the input itself, or false) rather than an exception.
 */
using System;
namespace DalneVia.tools
{
    /// <summary>
    /// 时间类型工具
    /// </summary>
    public class DateUtil
    {
        /// <summary>
        /// 获取年月日时分秒
        /// </summary>
        /// <returns></returns>
        public static string GetYmdHms()
        {
            try
            {
                DateTime dt = DateTime.Now;
                // ToString() with no format uses the current culture's general pattern, so the
                // text differs between machines with different regional settings.
                return dt.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("DateUtil.GetYmdHms=============="+ex);
            }
            return string.Empty;
        }
        /// <summary>
        /// 获取年月日
        /// </summary>
        /// <returns></returns>
        public static string GetYmd()
        {
            try
            {
                DateTime dt1 = DateTime.Now;
                // Round-tripping through the culture-formatted string drops fractions of a second
                // before the fixed yyyy-MM-dd format is applied.
                DateTime dt = Convert.ToDateTime(dt1.ToString());
                return dt.ToString("yyyy-MM-dd");
            }
            catch
            {

            }
            return string.Empty;

        }

        /// <summary>
        /// 获取时分秒
        /// </summary>
        /// <returns></returns>
        public static string GetHHmmss(string time)
        {
            // Null or empty input is handed back unchanged, as is any input Convert.ToDateTime
            // cannot parse.
            if (StringsUtil.IsNullOrEmptyStr(time))
            {
                return time;
            }

            try
            {
                DateTime dt = Convert.ToDateTime(time);
                return dt.ToString("HH:mm:ss");
            }
            catch
            {

            }
            return time;
        }

        /// <summary>
        /// 获取年月日时分秒
        /// </summary>
        /// <returns></returns>
        public static string GetYmdhhMMss()
        {
            try
            {
                DateTime dt1 = DateTime.Now;
                DateTime dt = Convert.ToDateTime(dt1.ToString());
                return dt.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {

            }
            return string.Empty;
        }


        /// <summary>
        /// 比较两个日期大小 date1<=date2 true
        /// </summary>
        /// <returns></returns>
        public static bool CompareDate(string date1, string date2)
        {
            try {
                // An unparsable date on either side makes the method return false; equal dates
                // return true.
                DateTime dt1 = Convert.ToDateTime(date1);
                DateTime dt2 = Convert.ToDateTime(date2);

                if (DateTime.Compare(dt1, dt2) > 0)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 比较两个日期相差 day 如果不相差返回true
        /// </summary>
        /// <returns></returns>
        public static bool DaysDiff(string date1, string date2,int day)
        {
            try
            {
                DateTime dt1 = Convert.ToDateTime(date1);
                DateTime dt2 = Convert.ToDateTime(date2);
                // Days counts whole days of date1 minus date2, truncated. With day = 3, a gap of 3
                // days 23 hours gives 3 and returns true, while 4 days gives false. A date1
                // earlier than date2 gives a negative count, which returns true whenever day is
                // zero or more.
                int diff = dt1.Subtract(dt2).Days;
                if (diff > day)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        
    }
}
