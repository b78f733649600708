namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of Consts that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class Consts
    {
        public static string ProdType
        {
            get { return NotInRepository.Value<string>("Consts.ProdType"); }
        }
    }
}
