namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of PhoneColumn that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class PhoneColumn
    {
        public static string ReportType_Month
        {
            get { return NotInRepository.Value<string>("PhoneColumn.ReportType_Month"); }
        }

        public static string ReportType_Day
        {
            get { return NotInRepository.Value<string>("PhoneColumn.ReportType_Day"); }
        }

        public static string MidMorn_0_3
        {
            get { return NotInRepository.Value<string>("PhoneColumn.MidMorn_0_3"); }
        }

        public static string HF4_PhoneReportNameConfig { get { return NotInRepository.Text("PhoneColumn.HF4_PhoneReportNameConfig"); } }
    }
}
