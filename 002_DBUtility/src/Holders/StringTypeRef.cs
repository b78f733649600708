using System;

namespace Holders
{
    public static class StringTypeRef
    {
        public static RuntimeTypeHandle GetTypeHandle() => typeof(string).TypeHandle;
    }
}
