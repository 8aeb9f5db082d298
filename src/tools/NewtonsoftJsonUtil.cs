/*
 * Wraps Json.NET so failures are logged instead of thrown. Serializing returns an empty string on
 * error, and deserializing returns default(T), which is null for reference types.
 */
using Newtonsoft.Json;
using System;

namespace DalneVia.tools
{
    internal class NewtonsoftJsonUtil
    {
        public static string NewtonsoftJsonSerializer<T>(T t)
        {
            try
            {
                return JsonConvert.SerializeObject(t);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("NewtonsoftJsonUtil.NewtonsoftJsonDeserialize============" + ex);
            }
            return string.Empty;
        }

        public static T NewtonsoftJsonDeserialize<T>(string strSerializeJSON)
        {
            try
            {
                // Null or malformed JSON throws inside DeserializeObject and ends in the catch
                // below.
                return (T)JsonConvert.DeserializeObject(strSerializeJSON, typeof(T));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("NewtonsoftJsonUtil.NewtonsoftJsonDeserialize============" + ex);
            }
            return default(T);
        }
    }
}
