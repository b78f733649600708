/*
 * Builds a C# runtime binder for a dynamic method call by handing flags, name, type arguments,
 * context and argument info to Binder.InvokeMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace Singletons
{
    public static class InvokeMemberBinderFactory
    {
        public static CallSiteBinder Invoke(CSharpBinderFlags flags, string name, IEnumerable<Type> typeArguments, Type context, IEnumerable<CSharpArgumentInfo> argumentInfo) => Binder.InvokeMember(flags, name, typeArguments, context, argumentInfo);
    }
}
