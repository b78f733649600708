using System;
using System.Collections.Generic;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of oTableStructure that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class oTableStructure
    {
        public static System.Data.DataTable IssueVouchers()
        {
            throw NotInRepository.Rule("oTableStructure.IssueVouchers");
        }
    }
}
