using System;

namespace Holders
{
    public static class Sentinel0273
    {
        public static Type FromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        public static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        public static Type Invoke(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
        public static Type ResolveType(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}
