/*
 * Wraps the process-wide HttpRuntime.Cache with get, set, timed-set and remove helpers, keyed by
 * strings such as the constants below. Each helper catches any exception, writes it through
 * LogHelper and carries on, so callers never see a cache error.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;

namespace DalneVia.tools
{
   public class CacheUtil
   {
       /// <summary>
       /// 定义主流水缓存key
       /// </summary>
       public const string CACHEKEY_FLOWLIST_PAY = "CACHEKEY_FLOWLIST_PAY";

       public const string CACHEKEY_FLOWLIST_REFUND = "CACHEKEY_FLOWLIST_REFUND";

       /// <summary>
       /// 定义主统计收款缓存key
       /// </summary>
       public const string CACHEKEY_FLOWTOTAL_PAY = "CACHEKEY_FLOWTOTAL_PAY";
       

       /// <summary>
       /// 定义主统计退款缓存key
       /// </summary>
       public const string CACHEKEY_FLOWTOTAL_REFUND = "CACHEKEY_FLOWTOTAL_REFUND";

       /// <summary>
       /// 定义余额查询统计缓存key
       /// </summary>
       public const string CACHEKEY_BANLANCE_TOTAL = "CACHEKEY_BANLANCE_TOTAL";


       /// <summary>
       /// 通过key获取缓存数据
       /// </summary>
       public static Object GetCache(string cacheKey)
       {
           try
           {
               // Returns null both for a missing key and, through the catch below, for a failed
               // read, so callers cannot tell the two apart.
               return HttpRuntime.Cache[cacheKey];
           }
           catch (Exception ex)
           {
               LogHelper.WriteLog("CacheUtil.GetCache:key" + cacheKey + "==========" + ex);
           }
           return null;
       }

       /// <summary>
       /// 添加缓存数据（没有时间期限）
       /// </summary>
       public static void SetCache(string cacheKey, Object objObject)
       {
           try
           {
               // Null values are skipped, leaving any existing entry for the key unchanged;
               // otherwise Insert replaces an entry with the same key.
               if (objObject != null)
               {
                   // Stored with no expiry, so the entry stays until it is removed, replaced or
                   // evicted by the cache.
                   HttpRuntime.Cache.Insert(cacheKey, objObject);
               }
           }
           catch (Exception ex)
           {
               LogHelper.WriteLog("CacheUtil.SetCache1:key" + cacheKey + "==========" + ex);
           }
       }

       /// <summary>
       /// 添加缓存数据（有时间期限）
       /// </summary>
       /// <param name="seconds">过期时间（秒）,一旦过期将重新获取</param>
       public static void SetCache(string cacheKey, Object objObject, int seconds)
       {
           try
           {
               if (objObject != null)
               {
                   // Absolute expiry from the local clock at insert time: with seconds = 30 the
                   // entry expires 30 seconds later whether or not it is read, because sliding
                   // expiry is off.
                   HttpRuntime.Cache.Insert(cacheKey, objObject, null, DateTime.Now.AddSeconds(seconds), System.Web.Caching.Cache.NoSlidingExpiration);
               }
           }
           catch (Exception ex)
           {
               LogHelper.WriteLog("CacheUtil.SetCache2:key" + cacheKey + "==========" + ex);
           }
       }

       /// <summary>
       /// 删除指定key
       /// </summary>
       public static void RemoveCache(string cacheKey)
       {
           // Keys rejected by StringsUtil.IsNullOrEmptyStr return without touching the cache.
           if (StringsUtil.IsNullOrEmptyStr(cacheKey))
           {
               return;
           }
           try
           {
               HttpRuntime.Cache.Remove(cacheKey);
           }
           catch (Exception ex)
           {
               LogHelper.WriteLog("CacheUtil.RemoveCache:key" + cacheKey + "==========" + ex);
           }
       }
    }
}
