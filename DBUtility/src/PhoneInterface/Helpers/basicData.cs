using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of basicData that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class basicData
    {
        public static DataTable CreateTableRestraint()
        {
            throw NotInRepository.Rule("basicData.CreateTableRestraint");
        }
    }
}
