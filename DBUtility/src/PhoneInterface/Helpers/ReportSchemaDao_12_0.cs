using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ReportSchemaDao_12_0 that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ReportSchemaDao_12_0
    {
        public static object GetReportSchemaMasterType(string uSNo)
        {
            throw NotInRepository.Rule("ReportSchemaDao_12_0.GetReportSchemaMasterType");
        }
    }
}
