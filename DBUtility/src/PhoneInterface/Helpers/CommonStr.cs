namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of CommonStr that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class CommonStr
    {
        public static string sEnglish
        {
            get { return NotInRepository.Value<string>("CommonStr.sEnglish"); }
        }

        public static int sInt32_0
        {
            get { return 0; }
        }

        public static string sInt32_16
        {
            get { return "16"; }
        }

        public static string sPercent
        {
            get { return "%"; }
        }

        public static string sLaborPrice { get { return NotInRepository.Text("CommonStr.sLaborPrice"); } }
    }
}
