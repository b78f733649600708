using System;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace Singletons
{
    public static class GentleJetty
    {
        public static CallSiteBinder Invoke(CSharpBinderFlags flags, Type type, Type context) => Binder.Convert(flags, type, context);
    }
}
