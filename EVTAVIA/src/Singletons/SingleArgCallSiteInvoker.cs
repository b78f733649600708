/*
 * Runs a call site's target delegate with the site and one value, returning its result.
 */
using System;
using System.Runtime.CompilerServices;

namespace Singletons
{
    public static class SingleArgCallSiteInvoker
    {
        public static object Call(Func<CallSite, object, object> target, CallSite site, object value) => target(site, value);
    }
}
