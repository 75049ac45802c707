/*
 * Keeps objects in one process-wide dictionary, reached through the singleton Instance. Each entry
 * is stored with an expiry time of now plus the given minutes. An expired entry is removed only
 * when IsExist or Get looks it up. Get calls IsExist while already holding the lock, which works
 * because C# lock is reentrant.
 */
using System;
using System.Collections.Generic;

namespace Common.Cache
{
    /// <summary>
    /// 进程内缓存，条目在给定分钟数后过期；null 值也会被缓存
    /// </summary>
    public class CacheManager
    {
        private static readonly CacheManager _Instance = new CacheManager();
        private readonly Dictionary<string, KeyValuePair<DateTime, object>> _items = new Dictionary<string, KeyValuePair<DateTime, object>>();

        public static CacheManager Instance
        {
            get { return _Instance; }
        }

        public bool IsExist(string key)
        {
            lock (_items)
            {
                KeyValuePair<DateTime, object> item;
                if (_items.TryGetValue(key, out item) && item.Key <= DateTime.Now)
                {
                    _items.Remove(key);
                }
                return _items.ContainsKey(key);
            }
        }

        public object Get(string key)
        {
            lock (_items)
            {
                // A cached null and a missing key both give null here; use IsExist to tell them
                // apart.
                return IsExist(key) ? _items[key].Value : null;
            }
        }

        public void Set(string key, object value, int minutes)
        {
            lock (_items)
            {
                // Setting an existing key replaces it and restarts its time. Zero or negative
                // minutes make the entry expire at once.
                _items[key] = new KeyValuePair<DateTime, object>(DateTime.Now.AddMinutes(minutes), value);
            }
        }
    }
}
