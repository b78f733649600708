using System;
using System.Runtime.CompilerServices;

namespace Singletons
{
    public static class SharedHolder015
    {
        public static CallSite<Func<CallSite, object, char, object>> Invoke(CallSiteBinder binder) => CallSite<Func<CallSite, object, char, object>>.Create(binder);
    }
}
