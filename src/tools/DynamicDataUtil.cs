/*
 * Holds process-wide static caches of code-to-name maps, supported payment channel lists and
 * business settings, and builds two prompt strings from those lists on demand. Each prompt getter
 * builds its text from APIPAY_MICROPAY_LIST or APIPAY_FIXDCODE_LIST, naming each channel through
 * PAY_TYPE_MAP and falling back to the channel's providerName. A prompt built while its list is
 * empty is not kept, but a non-empty one stays until ClearCacheData, even if the list changes in
 * between. ClearCacheData returns every field here to its starting value and also resets related
 * state in CommonUtil and CacheUtil.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DalneVia.result;

namespace DalneVia.tools
{
    /// <summary>
    /// 动态获取数据工具类
    /// </summary>
    public class DynamicDataUtil
    {
        /// <summary>
        /// 退款映射关系缓存
        /// </summary>
        public static Dictionary<string, string> REFUND_STATE_MAP = null;
        /// <summary>
        /// 交易映射关系缓存
        /// </summary>
        public static Dictionary<string, string> TRADE_STATE_MAP = null;
        /// <summary>
        /// 支付方式映射关系缓存
        /// </summary>
        public static Dictionary<string, string> PAY_TYPE_MAP = null;

        /// <summary>
        /// 后台支持的服务商接口映射关系缓存
        /// </summary>
        public static Dictionary<string, string> APIPROVIDER_MAP = null;

        /// <summary>
        /// 支持收银的缓存
        /// </summary>
        public static List<ApiShowListClass> SUPPORT_PAY_LIST = new List<ApiShowListClass>();

        //可以支持支付的所有方式
        public static List<ApiShowListClass> APIPAY_ALL_LIST = new List<ApiShowListClass>();
        //可以支持刷卡支付的方式
        public static List<ApiShowListClass> APIPAY_MICROPAY_LIST = new List<ApiShowListClass>();
        //可以支持原生支付的方式
        public static List<ApiShowListClass> APIPAY_NATIVE_LIST = new List<ApiShowListClass>();
        //可以支持固定码支付
        public static List<ApiShowListClass> APIPAY_FIXDCODE_LIST = new List<ApiShowListClass>();
        //业务类型 web wst
        public static string SERVICE_TYPE = "";
        //业务货币符号
        public static string MONEY_SYMBOL = "";
        //业务金额小数位数
        public static int MONEY_FEEFH_LENGTH = 1;


        //动态组合支付方式的提示信息【刷卡支付】提示可以支持哪些支付通道
        private static string MICROPAY_TYPE_MSG = "";
        //动态组合支付方式的提示信息【固定码支付】提示可以支持支付的提示信息
        private static string FIXDCODE_TYPE_MSG = "";


        /// <summary>
        /// 获取刷卡支付方式提示信息-》可以支持哪些支付通道
        /// </summary>
        /// <returns></returns>
        public static string GetMicroPayTypeMsg()
        {
            // Because the test is on emptiness, an empty result from SetMicroPayTypeMsg is rebuilt
            // on every call. A non-empty result is kept even if APIPAY_MICROPAY_LIST later
            // changes.
            if (StringsUtil.IsNullOrEmptyStr(MICROPAY_TYPE_MSG))
            {
                MICROPAY_TYPE_MSG = SetMicroPayTypeMsg();
            }

            return MICROPAY_TYPE_MSG;
        }

        /// <summary>
        /// 获取固定码（条码或二维码支付）提示信息-》可以支持哪些支付通道
        /// </summary>
        /// <returns></returns>
        public static string GetFixdCodePayTypeMsg()
        {
            // Same caching rule as GetMicroPayTypeMsg, applied to APIPAY_FIXDCODE_LIST.
            if (StringsUtil.IsNullOrEmptyStr(FIXDCODE_TYPE_MSG))
            {
                FIXDCODE_TYPE_MSG = SetFixdCodePayTypeMsg();
            }
            return FIXDCODE_TYPE_MSG;
        }
        /// <summary>
        /// 设置刷卡支付方式提示信息-》可以支持哪些支付通道
        /// </summary>
        /// <returns></returns>
        private static string SetMicroPayTypeMsg()
        {
            // A null or empty list gives an empty string, which the getter then does not keep.
            if (APIPAY_MICROPAY_LIST == null || APIPAY_MICROPAY_LIST.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder strMsg = new StringBuilder();
            int size = APIPAY_MICROPAY_LIST.Count;
            for (int i = 0; i < size; i++)
            {
                ApiShowListClass apiMicropay = APIPAY_MICROPAY_LIST[i];
                // When PAY_TYPE_MAP lacks the code or is null, GetMapsValue returns null or empty,
                // and the channel's own providerName is used instead.
                string apiProviderName = GetMapsValue(PAY_TYPE_MAP, apiMicropay.apiCode);
                if (StringsUtil.IsNullOrEmptyStr(apiProviderName))
                {
                    apiProviderName = apiMicropay.providerName;
                }
                strMsg.Append(apiProviderName);
                // Names are joined with "/" between them, with no trailing separator: entries A
                // and B give "A/B".
                if (i != size - 1)
                {
                    strMsg.Append("/");
                }
            }

            if (strMsg.Length > 0)
            {
                // The joined names sit between two localized resource strings, with a full-width
                // comma before the second one.
                return ResourceCulture.GetString("TORDARIA000412")+strMsg+"，"+ResourceCulture.GetString("TORDARIA000414");
            }
            return Convert.ToString(strMsg);
        }

        /// <summary>
        /// 设置固定吗支付方式提示信息-》可以支持哪些支付通道
        /// </summary>
        /// <returns></returns>
        private static string SetFixdCodePayTypeMsg()
        {
            if (APIPAY_FIXDCODE_LIST == null || APIPAY_FIXDCODE_LIST.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder strMsg = new StringBuilder();
            int size = APIPAY_FIXDCODE_LIST.Count;
            for (int i = 0; i < size; i++)
            {
                ApiShowListClass apiFixdCode = APIPAY_FIXDCODE_LIST[i];
                string apiProviderName = GetMapsValue(PAY_TYPE_MAP, apiFixdCode.apiCode);
                if (StringsUtil.IsNullOrEmptyStr(apiProviderName))
                {
                    apiProviderName = apiFixdCode.providerName;
                }
                strMsg.Append(apiProviderName);
                if (i != size - 1)
                {
                    strMsg.Append("/");
                }
            }

            if (strMsg.Length > 0)
            {
                // The fixed-code prompt has only a leading resource string and no trailing one.
                return ResourceCulture.GetString("TORDARIA000168")+ strMsg;
            }
            return Convert.ToString(strMsg);
        }

        /// <summary>
        /// 为某一个字段取map对应的值
        /// </summary>
        /// <param name="maps">映射关系</param>
        /// <param name="fieldName">字段的名称</param>
        /// <returns>字段名称对应的值</returns>
        public static string GetMapsValue(Dictionary<string, string> maps, string fieldName)
        {
            string value = string.Empty;
            try
            {
                // On a missing key, TryGetValue sets value to null, so callers can get null rather
                // than string.Empty. A null map throws before the lookup; the exception is logged
                // and value stays string.Empty.
                maps.TryGetValue(fieldName, out value);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("DynamicDataUtil.GetMapsValue==================="+ex);
            }
            return value;
        }

        /// <summary>
        /// 清除缓存的映射数据
        /// </summary>
        public static void ClearCacheData()
        {
            try
            {
                // The maps are set to null, while the lists are cleared in place, so any code
                // holding a reference to one of these lists sees it empty rather than keeping old
                // entries.
                REFUND_STATE_MAP = null;
                TRADE_STATE_MAP = null;
                PAY_TYPE_MAP = null;
                APIPROVIDER_MAP = null;

                SUPPORT_PAY_LIST.Clear();
                APIPAY_ALL_LIST.Clear();
                APIPAY_MICROPAY_LIST.Clear();
                APIPAY_NATIVE_LIST.Clear();
                APIPAY_FIXDCODE_LIST.Clear();
                SERVICE_TYPE = "";
                MONEY_SYMBOL = "";
                // Clearing the two prompt strings forces them to be rebuilt from the lists the
                // next time they are requested.
                MICROPAY_TYPE_MSG = "";
                FIXDCODE_TYPE_MSG = "";
                MONEY_FEEFH_LENGTH = 1;
                // The reset reaches beyond this class into CommonUtil and CacheUtil. An exception
                // partway through leaves the later fields untouched, and the empty catch records
                // nothing.
                CommonUtil.mchModel = null;
                CommonUtil.HTTP_SKEY = "";
                CommonUtil.HTTP_SAUTHID = "";
                CacheUtil.RemoveCache(CacheUtil.CACHEKEY_BANLANCE_TOTAL);
            }
            catch
            {

            }
            
        }
    }
}
