using System.Configuration;

namespace EVTAVIA
{
    /// <summary>The values of the product-image, upload and notice methods.</summary>
    public static class GlobalVariable
    {
        /// <summary>The phone API version this server speaks: appSettings "VersionNumber" (none: no version matches).</summary>
        public static string VersionNumber
        {
            get { return ConfigurationManager.AppSettings["VersionNumber"]; }
        }

        // The codes, messages and indexes below (not the date format) come from a table that is not in this repository.
        public static string ALERT9401 { get { return NotInRepository.Value<string>("GlobalVariable.ALERT9401"); } }
        public static int ERROR9402 { get { return NotInRepository.Value<int>("GlobalVariable.ERROR9402"); } }
        public static string ERROR9402forthan { get { return NotInRepository.Value<string>("GlobalVariable.ERROR9402forthan"); } }
        public static string ERROR9405 { get { return NotInRepository.Value<string>("GlobalVariable.ERROR9405"); } }
        public static string Notice9407 { get { return NotInRepository.Value<string>("GlobalVariable.Notice9407"); } }
        public static string DateTimeFormat { get { return "yyyy-MM-dd HH:mm:ss"; } }
        public static int Status1 { get { return NotInRepository.Value<int>("GlobalVariable.Status1"); } }
        public static int Status2 { get { return NotInRepository.Value<int>("GlobalVariable.Status2"); } }
        public static int Status3 { get { return NotInRepository.Value<int>("GlobalVariable.Status3"); } }
    }
}
