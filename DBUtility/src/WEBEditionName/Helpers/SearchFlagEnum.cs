/*
 * Wraps a two-member enum in a static class, and the constants let callers write
 * SearchFlagEnum.p_S_pfOrder directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Search kinds of ElvaRex_3's stock reports.</summary>
    internal static class SearchFlagEnum
    {
        public enum Kind { p_S_pfOrder, p_S_pfBack }
        public const Kind p_S_pfOrder = Kind.p_S_pfOrder;
        public const Kind p_S_pfBack = Kind.p_S_pfBack;
    }
}
