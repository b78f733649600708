using Microsoft.CSharp.RuntimeBinder;

namespace Singletons
{
    public static class StaticHolder051
    {
        public static CSharpArgumentInfo Invoke(CSharpArgumentInfoFlags flags, string name) => CSharpArgumentInfo.Create(flags, name);
    }
}
