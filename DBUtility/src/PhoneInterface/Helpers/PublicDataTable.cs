using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PublicDataTable that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PublicDataTable
    {
        public static DataTable GetTable()
        {
            throw NotInRepository.Rule("PublicDataTable.GetTable");
        }
    }
}
