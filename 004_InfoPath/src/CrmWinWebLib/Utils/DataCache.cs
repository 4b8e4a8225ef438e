/*
 * Wraps the application-wide ASP.NET cache, HttpRuntime.Cache, in static get, remove and insert
 * helpers. Every caller shares one key space that spans all requests and sessions of the
 * application.
 */
using System;
using System.Collections.Generic;
using System.Web.Caching;
using System.Web;

namespace CrmWinWebLib.Utils
{
    /// <summary>
    /// 数据缓存类
    /// </summary>
    public class DataCache
    {
        /// <summary>
        /// 构造
        /// </summary>
        public DataCache()
        {
        }
        public static object GetCache(string CacheKey)
        {
            System.Web.Caching.Cache objCache = System.Web.HttpRuntime.Cache;
            // The indexer returns null when the key is absent or the entry has expired, so callers
            // must handle null.
            return objCache[CacheKey];
        }

        public static object ClearCache(string CacheKey)
        {
            System.Web.Caching.Cache objCache = System.Web.HttpRuntime.Cache;
            // Remove returns the evicted object, or null if nothing was stored under the key.
            return objCache.Remove(CacheKey);
        }


        public static void SetCache(string CacheKey, object objObject)
        {
            System.Web.Caching.Cache objCache = System.Web.HttpRuntime.Cache;
            // Insert replaces any entry already stored under the same key.
            objCache.Insert(CacheKey, objObject);
        }

        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            System.Web.Caching.Cache objCache = System.Web.HttpRuntime.Cache;
            // The null argument means no cache dependency. ASP.NET rejects setting both
            // expirations at once, so pass Cache.NoAbsoluteExpiration or Cache.NoSlidingExpiration
            // for the one not wanted.
            objCache.Insert(CacheKey, objObject, null, absoluteExpiration, slidingExpiration);
        }
    }
}
