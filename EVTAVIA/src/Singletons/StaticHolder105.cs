using System;
using System.Runtime.CompilerServices;

namespace Singletons
{
    public static class StaticHolder105
    {
        public static object Call(Func<CallSite, object, char, object> target, CallSite site, object value, char c) => target(site, value, c);
    }
}
