/*
 * Holds one compile-time integer constant, NumOne, equal to 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Counts of IxreDex_12_0's restores.</summary>
    internal static class RevolutionState
    {
        public const int NumOne = 1;
    }
}
