using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Kinds of IxreDex_12_0's restores (numbered in order: the product's numbers are not in this repository).</summary>
    internal static class RevolutionEnum
    {
        public enum Kind { RestoreYH }
        public const Kind RestoreYH = Kind.RestoreYH;
    }
}
