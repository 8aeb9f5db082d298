/*
 * Holds the list of payment types shown to the user, each with its API code, provider name,
 * trade-type names, icon URLs and colour, plus an md5 value for the whole list; each entry can
 * fetch its own large icon to disk.
 */
using System.Collections.Generic;
using DalneVia.tools;
using System;

namespace DalneVia.result
{
    public class ApiShowListResult : BaseResult
    {
        public List<ApiShowListClass> apiShowListClass { get; set; }
        public String md5 { get; set; }
    }

    public class ApiShowListClass
    {
        public String apiCode { get; set; }
        public String providerName { get; set; }
        public String fixedCodeTradeType { get; set; }
        public String nativeTradeType { get; set; }
        public String micropayTradeType { get; set; }
        public String bigIconUrl { get; set; }
        public String smallIconUrl { get; set; }
        public String color { get; set; }
        /// <summary>
        /// Only bigIconUrl is fetched, saved under the pay-type picture path with a name built from
        /// apiCode plus "_trade" (apiCode "abc" gives "abc_trade"); any exception is logged and
        /// swallowed, so callers get no failure signal.
        /// </summary>
        public void download()
        {
            try
            {
                String picPath = QrCodeUtil.CreatePicName(CommonUtil.PIC_PATH_PAYTYPE, apiCode+"_trade");
                LogHelper.WriteLog("ApiShowListClass===========download " + bigIconUrl + " ====" + picPath);
                HttpsUtil.DoGetImage(bigIconUrl, picPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ApiShowListClass===========download " + bigIconUrl + " ====" + ex);
            }
        }
    }
}
