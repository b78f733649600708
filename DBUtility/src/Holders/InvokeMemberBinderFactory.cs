using Microsoft.CSharp.RuntimeBinder;
using Model.JsonClass;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System;

namespace Holders
{
    /// <summary>The request's K3ID; Invoke is Binder.InvokeMember.</summary>
    public static class InvokeMemberBinderFactory
    {
        public static string Get(BillBodyPTypeCheckSerialObject model) => model.K3ID;
        public static CallSiteBinder Invoke(CSharpBinderFlags flags, string name, IEnumerable<Type> typeArguments, Type context, IEnumerable<CSharpArgumentInfo> argumentInfo) => Binder.InvokeMember(flags, name, typeArguments, context, argumentInfo);
    }
}
