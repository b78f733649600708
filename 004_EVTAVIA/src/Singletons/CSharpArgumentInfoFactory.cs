using Microsoft.CSharp.RuntimeBinder;

namespace Singletons
{
    public static class CSharpArgumentInfoFactory
    {
        public static CSharpArgumentInfo[] CreateArray(int length) => new CSharpArgumentInfo[length];
    }
}
