using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace Holders
{
    /// <summary>Runs a base class's implementation of a method on an object without virtual dispatch, as `base.M(...)` does (for the proxies that stand for base calls).</summary>
    internal static class BaseCall
    {
        private static readonly Dictionary<MethodInfo, Func<object, object[], object>> Calls = new Dictionary<MethodInfo, Func<object, object[], object>>();

        public static T Invoke<T>(Type baseType, string name, object self, params object[] args)
        {
            MethodInfo method = baseType.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            Func<object, object[], object> call;
            lock (Calls)
            {
                if (!Calls.TryGetValue(method, out call)) Calls[method] = call = Build(method);
            }
            return (T)call(self, args);
        }

        private static Func<object, object[], object> Build(MethodInfo method)
        {
            var dm = new DynamicMethod(method.Name, typeof(object), new[] { typeof(object), typeof(object[]) }, typeof(BaseCall).Module, true);
            ILGenerator il = dm.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Castclass, method.DeclaringType);
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, i);
                il.Emit(OpCodes.Ldelem_Ref);
                il.Emit(OpCodes.Unbox_Any, parameters[i].ParameterType);
            }
            il.Emit(OpCodes.Call, method);
            if (method.ReturnType == typeof(void)) il.Emit(OpCodes.Ldnull);
            else if (method.ReturnType.IsValueType) il.Emit(OpCodes.Box, method.ReturnType);
            il.Emit(OpCodes.Ret);
            return (Func<object, object[], object>)dm.CreateDelegate(typeof(Func<object, object[], object>));
        }
    }
}
