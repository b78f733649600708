/*
 * Runs a dynamic call site's target delegate with the site, a type and one value.
 */
using System;
using System.Runtime.CompilerServices;

namespace Singletons
{
    public static class CallSiteInvoker
    {
        public static object Call(Func<CallSite, Type, object, object> target, CallSite site, Type type, object value) => target(site, type, value);
    }
}
