using System;
using System.Runtime.CompilerServices;

namespace Singletons
{
    public static class SingletonHolder1255
    {
        public static CallSite<Func<CallSite, object, object>> Invoke(CallSiteBinder binder) => CallSite<Func<CallSite, object, object>>.Create(binder);
    }
}
