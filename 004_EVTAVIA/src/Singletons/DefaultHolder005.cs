using System;

namespace Singletons
{
    public static class DefaultHolder005
    {
        public static Type GetType(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}
