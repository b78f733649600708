using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of BaseStyleDataPacking that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class BaseStyleDataPacking
    {
        public static DataTable DataTypeProcessingByManageLevel(DataTable dt, string v1, string v2)
        {
            throw NotInRepository.Rule("BaseStyleDataPacking.DataTypeProcessingByManageLevel");
        }
    }
}
