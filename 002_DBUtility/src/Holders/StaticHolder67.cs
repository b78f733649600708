using System;
using System.Reflection;
using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>Calls the edition's private Bill(usebtype, DbName, where, kwhere, whereatype1..7), as SentinelHolder104 does for ERPA8Top_98_3.</summary>
    public static class StaticHolder67
    {
        public static string Build(IxreDex_12_0 self, string usebtype, string dbName, string where, string kwhere, string a1, string a2, string a3, string a4, string a5, string a6, string a7) =>
            (string)(typeof(IxreDex_12_0).GetMethod("Bill", BindingFlags.Instance | BindingFlags.NonPublic) ?? throw new MissingMethodException("IxreDex_12_0", "Bill"))
                .Invoke(self, new object[] { usebtype, dbName, where, kwhere, a1, a2, a3, a4, a5, a6, a7 });
    }
}
