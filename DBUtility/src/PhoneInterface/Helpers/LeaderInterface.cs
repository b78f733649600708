namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of LeaderInterface that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class LeaderInterface
    {
        public static string EvviVexNormalMode
        {
            get { return NotInRepository.Value<string>("LeaderInterface.EvviVexNormalMode"); }
        }

        public static string HHAresNormalSql
        {
            get { return NotInRepository.Value<string>("LeaderInterface.HHAresNormalSql"); }
        }

        public static string HHJrDataBase
        {
            get { return NotInRepository.Value<string>("LeaderInterface.HHJrDataBase"); }
        }

        public static string HHAresSQL
        {
            get { return NotInRepository.Value<string>("LeaderInterface.HHAresSQL"); }
        }
    }
}
