using Model.JsonClass;
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PageToEasyUIHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PageToEasyUIHelper
    {
        public static DataTable ModelToGrid(DataTable dataTable)
        {
            throw NotInRepository.Rule("PageToEasyUIHelper.ModelToGrid");
        }

        public static DataTable ModelToGrid(PubInterModel dataTable)
        {
            throw NotInRepository.Rule("PageToEasyUIHelper.ModelToGrid");
        }
    }
}
