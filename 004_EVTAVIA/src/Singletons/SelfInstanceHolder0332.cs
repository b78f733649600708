using System;
using System.Runtime.CompilerServices;

namespace Singletons
{
    public static class SelfInstanceHolder0332
    {
        public static CallSite<Func<CallSite, Type, object, object>> Invoke(CallSiteBinder binder) => CallSite<Func<CallSite, Type, object, object>>.Create(binder);
    }
}
