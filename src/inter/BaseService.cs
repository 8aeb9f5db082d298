/*
 * Builds MD5 signatures for request parameter maps. returnReqParams and returnReqParamsV2 filter
 * the map with paraFilter, sign it through createSign, and add the signature under "sign" or
 * "nns". createSign filters again and has buildPayParams join the sorted key=value pairs with '&'.
 * It then appends "&key=" plus the trimmed key, hashes the text with MD5Encrypt and upper-cases
 * the result. All members are static and share no state.
 */
using System;
using System.Text;
using System.Collections.Generic;

using log4net;
using System.Web;
using System.Security.Cryptography;

namespace DalneVia.inter
{
    public class BaseService
    {
        /// <summary>
        /// Returns a new dictionary, the filtered copy plus the signature, and leaves param itself
        /// unchanged. paraFilter has already dropped any incoming "sign" key, so Add cannot hit a
        /// duplicate and an old signature never feeds into the new one.
        /// </summary>
        public static Dictionary<string,object> returnReqParams(Dictionary<string,object> param,string signkey)
        {
            Dictionary<string, object> sParaTemp = paraFilter(param);
            String sign = createSign("MD5", "UTF-8",signkey, sParaTemp,false);//生成签名结果

            sParaTemp.Add("sign", sign);

            return sParaTemp;
        }

        /// <summary>
        /// Same steps as returnReqParams, but the signature is stored under "nns". paraFilter
        /// strips both names, so either variant can re-sign a map that already carries a signature.
        /// </summary>
        public static Dictionary<string,object> returnReqParamsV2(Dictionary<string,object> param,string signkey)
        {
            Dictionary<string, object> sParaTemp = paraFilter(param);
            String sign = createSign("MD5", "UTF-8", signkey, sParaTemp, false);//生成签名结果

            sParaTemp.Add("nns", sign);

            return sParaTemp;
        }

        /// <summary>
        /// Each kept value is converted to a string, so the result holds only strings. Entries
        /// whose text is null or empty are dropped, as are the keys "sign" and "nns" in any case.
        /// Example: {amount: 100, note: "", sign: "X"} gives {amount: "100"}. A null or empty map
        /// returns an empty dictionary.
        /// </summary>
        public static Dictionary<string, object> paraFilter(Dictionary<string, object> map)
        {

            Dictionary<string, object> result = new Dictionary<string, object>(map == null ? 0 : map.Count);

            if (map == null || map.Count <= 0)
            {
                return result;
            }

            foreach (string key in map.Keys)
            {

                string value = Convert.ToString(map[key]);
                if ((value != null) && !value.Equals("") && !key.Equals("sign", StringComparison.CurrentCultureIgnoreCase) && !key.Equals("nns", StringComparison.CurrentCultureIgnoreCase))
                {

                    result.Add(key, value);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when signType is not MD5, compared ignoring case. The map is filtered again
        /// here, so callers may pass it unfiltered. Example: {b: "2", a: "1"} with key " K "
        /// becomes "a=1&amp;b=2&amp;key=K", and its 32-digit MD5 hex is returned in upper case.
        /// isLowerCase lowercases only the keys in the text, not the values.
        /// </summary>
        public static string createSign(string signType, string charset, string signKey, Dictionary<string, object> map, bool isLowerCase) 
        {
            map = paraFilter(map);
            StringBuilder sb = new StringBuilder((map.Count + 1) * 10);

            // At least one entry must survive filtering. With none, buildPayParams calls Remove
            // with a start of -1, which throws.
            buildPayParams(sb, map, false, isLowerCase);

            //报文尾部加键
            sb.Append("&key=").Append(signKey.Trim());

            string signOld = sb.ToString();
            String signValue = "";
            if ("MD5".Equals(signType, StringComparison.CurrentCultureIgnoreCase))
            {

                signValue = MD5Encrypt(signOld, charset);
            }
            else
            {
                //其他加签方式错误
                return null;
            }

            return signValue.ToUpper();
        }

        /// <summary>
        /// Keys are sorted with the default string comparer, so the signed text does not depend on
        /// dictionary order. Values are URL-encoded as UTF-8 only when encoding is true, and
        /// createSign passes false.
        /// </summary>
        private static void buildPayParams(StringBuilder sb, Dictionary<string, object> payParams, bool encoding, bool isLowerCase)
        {
            List<string> keys = new List<string>(payParams.Keys);
            keys.Sort();
            foreach (string _key in keys)
            {
                if (isLowerCase)
                {
                    sb.Append(_key.ToLower()).Append("=");
                }

                else
                {
                    sb.Append(_key).Append("=");
                }

                if (encoding)
                {
                    sb.Append(urlEncode(Convert.ToString(payParams[_key])));
                }
                else
                {
                    sb.Append(payParams[_key]);
                }
                sb.Append("&");
            }

            // Drops the trailing '&' left by the last loop pass.
            sb.Remove(sb.Length - 1, 1);
        }

        #region 常用的加密算法

        /// <summary>
        /// 使用Md5对字符串进行加密([32位小写])
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string strText, string encoding)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
         
            // The charset name picks the encoding of the bytes that are hashed, so the same text
            // can give different digests under different charsets.
            byte[] result = md5.ComputeHash(Encoding.GetEncoding(encoding).GetBytes(strText));
            StringBuilder sb = new StringBuilder();//通过循环把计算结果换位string类型
            for (int i = 0; i < result.Length; i++)
            {
                sb.Append(result[i].ToString("x2"));
            }
            return sb.ToString();
            
        }

        #endregion

        private static string urlEncode(string str)
        {
            try
            {
                // If UrlEncode throws, the raw string is returned unencoded.
                return System.Web.HttpUtility.UrlEncode(str, Encoding.UTF8);
            }
            catch (Exception)
            {
                return str;
            }
        }
    }
}
