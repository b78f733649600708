/*
 * Reaches a non-public instance method Bill on ERPA8Top_98_3 through reflection, passing eleven
 * strings; Format and Invoke are identical entry points that both go through the private helper.
 */
using System.Reflection;
using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>Calls ERPA8Top_98_3's private Bill(usebtype, DbName, where, kwhere, whereatype1..7).</summary>
    public static class BillSqlReflectionCaller
    {
        internal static string Format(ERPA8Top_98_3 self, string usebtype, string dbName, string where, string kwhere, string a1, string a2, string a3, string a4, string a5, string a6, string a7) => Bill(self, usebtype, dbName, where, kwhere, a1, a2, a3, a4, a5, a6, a7);
        internal static string Invoke(ERPA8Top_98_3 self, string usebtype, string dbName, string where, string kwhere, string a1, string a2, string a3, string a4, string a5, string a6, string a7) => Bill(self, usebtype, dbName, where, kwhere, a1, a2, a3, a4, a5, a6, a7);
        /// <summary>
        /// GetMethod looks Bill up by name alone, so it throws AmbiguousMatchException if several
        /// overloads match, and Invoke wraps any exception raised inside Bill in a
        /// TargetInvocationException.
        /// </summary>
        private static string Bill(ERPA8Top_98_3 self, params string[] args) =>
            (string)typeof(ERPA8Top_98_3).GetMethod("Bill", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(self, args);
    }
}
