/*
 * Sends print jobs and printer status queries to the Feie cloud printing API as signed,
 * form-encoded HTTP POSTs. FeiePrint fills a PrintFeieModel from config, while queryPrinterStatus
 * takes one from the caller. Both hand the model to PrintHttpCommon, which adds the printer
 * serial, optional content, user, a Unix-seconds timestamp and a SHA-1 signature over user, key
 * and timestamp. The request methods log failures and return a string instead of throwing: the
 * response body, an HTTP status name or an empty string.
 */
using DalneVia.feie;
using DalneVia.model;
using DalneVia.result;
using DalneVia.tools;
using System;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DalneVia.print
{
    //打印飞鹅打印机...
    public class PrintFeie
    {
        public static  string URL ="http://api.feieyun.cn/Api/Open/";
       
        /// <summary>
        /// Returns the API response text, or an empty string when there is no config or anything
        /// throws. URL, user, key and printer serial all come from config, and the content is sent
        /// as given.
        /// </summary>
        public static String FeiePrint(string content)
        {
            try
            {
                ConfigModel configModel = ConfigUtil.getConfigModel();
                if (configModel == null)
                {
                    return String.Empty;
                }

                PrintFeieModel model = new PrintFeieModel();
                model.feie_user = configModel.FEIE_USER;
                model.feie_ukey = configModel.FEIE_UKEY;
                model.feie_sn = configModel.FEIE_SN;
                model.feie_content = content;
                model.feie_url = configModel.FEIE_URL;
                model.feie_apiname = "Open_printMsg";
               return PrintHttpCommon(model);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintFeie.FeiePrint==========="+e);
            }

            return String.Empty;
        }

        /// <summary>
        /// Reuses the caller's model and overwrites its feie_apiname, so afterwards the model names
        /// the status call. Any feie_content still set on it is sent too, because PrintHttpCommon
        /// adds content whenever it is non-empty.
        /// </summary>
        public static String queryPrinterStatus(PrintFeieModel feiemodel)
        {
            try
            {
                feiemodel.feie_apiname = "Open_queryPrinterStatus";
                return PrintHttpCommon(feiemodel);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintFeie.queryPrinterStatus===========" + e);
            }
            return String.Empty;
        }


        /**
  * 公共方法
  */
        private static String PrintHttpCommon(PrintFeieModel feiemodel)
        {
            // Returns the response body on success, the HTTP status name (such as "NotFound") when
            // the server answers with an error, and an empty string when the request cannot be
            // built or sent.
            string  responseString = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(feiemodel.feie_url);
                request.Method = "POST";
                UTF8Encoding encoding = new UTF8Encoding();
                String postData = "sn=" + feiemodel.feie_sn;
                // Content and the fixed times=1 are added only when content is non-empty, so a
                // status query sends just sn and the signing fields. Only content is
                // percent-escaped; the other values are appended as they are.
                if (!StringsUtil.IsNullOrEmptyStr(feiemodel.feie_content))
                {
                    postData += "&content=" + Uri.EscapeDataString(feiemodel.feie_content);// 打印内容，使用 UTF-8 编码
                    postData += "&times=1";//打印次数
                }
                // The same seconds value is sent as stime and fed into the signature, so the two
                // always match.
                int stime = DateTimeToStamp(DateTime.Now);
                String str_time = stime.ToString();

                String sig = sha1(feiemodel.feie_user, feiemodel.feie_ukey, str_time);//生成的签名

                postData += "&user=" + feiemodel.feie_user;//UID
                postData += "&stime=" + str_time;//当前时间，Unix时间戳
                postData += "&sig=" + sig;//生成的签名

                //业务api接口名称
                postData += "&apiname=" + feiemodel.feie_apiname;//
                // The whole body is UTF-8 encoded, and its byte count, not its character count,
                // becomes ContentLength.
                byte[] data = encoding.GetBytes(postData);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;

                Stream stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();
                HttpWebResponse webResponse = null;
                try
                {
                    webResponse = (HttpWebResponse)request.GetResponse();
                    responseString = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8)
                            .ReadToEnd();

                }
                catch (WebException ex)
                {
                    //这里是在发生异常时返回的错误码
                    webResponse = (HttpWebResponse)ex.Response;
                    // When the WebException carries no response, such as when the connection
                    // failed, webResponse is null here. The resulting exception reaches the outer
                    // catch after the finally block, and an empty string is returned.
                    responseString = webResponse.StatusCode.ToString();

                }
                finally
                {
                    if (webResponse != null)
                    {
                        webResponse.Close();
                    }
                    if (request != null)
                    { 
                         request.Abort();   
                    }
                }

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintFeie.PrintHttpCommon==========="+e);
            }

            return responseString;
        }


        /// <summary>
        /// Builds the request signature: SHA-1 over the UTF-8 bytes of user, ukey and stime joined
        /// with no separator, written as 40 hex digits. X2 gives uppercase pairs, and ToLower makes
        /// them lowercase. A null argument counts as empty in the join, and an empty string is
        /// returned if hashing fails.
        /// </summary>
        public static String sha1(String user, String ukey, String stime)
        {
            try
            {

                var bytes = Encoding.UTF8.GetBytes(user + ukey + stime);
                var hash = SHA1.Create().ComputeHash(bytes);
                StringBuilder sb = new StringBuilder();
                foreach (var b in hash)
                {
                    sb.Append(b.ToString("X2"));
                }

                return sb.ToString().ToLower();

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("PrintFeie.sha1==========="+e);
            }

            return String.Empty;
        }
        /// <summary>
        /// Counts whole seconds from the Unix epoch. The epoch is converted to local time so that
        /// subtracting the local current time gives a Unix-style timestamp; in UTC+8, for example,
        /// startTime is 08:00 local on the epoch day. The result is truncated to int.
        /// </summary>
        private static int DateTimeToStamp(System.DateTime time)
        {
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return (int)(time - startTime).TotalSeconds;
        }
    }
}
