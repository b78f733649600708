namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of SystemConstSet that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class SystemConstSet
    {
        public static string SIGN_SET_DEF_SHWOR
        {
            get { return NotInRepository.Value<string>("SystemConstSet.SIGN_SET_DEF_SHWOR"); }
        }

        public static string SIGN_SET_DEF_NOWOR
        {
            get { return NotInRepository.Value<string>("SystemConstSet.SIGN_SET_DEF_NOWOR"); }
        }
    }
}
