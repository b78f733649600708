using System;
using System.Collections.Concurrent;

namespace ZenraRo.HttpHelper
{
    /// <summary>The one shared instance of each domain object the pages use.</summary>
    public static class PageHelper
    {
        private static readonly ConcurrentDictionary<Type, object> Objects = new ConcurrentDictionary<Type, object>();

        public static T GetDomainObject<T>() where T : new()
        {
            return (T)Objects.GetOrAdd(typeof(T), t => new T());
        }
    }
}
