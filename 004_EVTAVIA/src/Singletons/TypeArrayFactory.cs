using System;

namespace Singletons
{
    public static class TypeArrayFactory
    {
        public static Type[] CreateArray(int length) => new Type[length];
    }
}
