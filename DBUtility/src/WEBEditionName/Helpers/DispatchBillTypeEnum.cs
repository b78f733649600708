using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Dispatch bill kinds (numbered in order: the product's numbers are not in this repository).</summary>
    internal static class DispatchBillTypeEnum
    {
        public enum Kind { SchedulingTransLineSum, SchedulingUnitSum }
        public const Kind SchedulingTransLineSum = Kind.SchedulingTransLineSum;
        public const Kind SchedulingUnitSum = Kind.SchedulingUnitSum;
    }
}
