using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DataSetTool that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DataSetTool
    {
        public static DataSet SelectDataRow(object value, string v)
        {
            throw NotInRepository.Rule("DataSetTool.SelectDataRow");
        }
    }
}
