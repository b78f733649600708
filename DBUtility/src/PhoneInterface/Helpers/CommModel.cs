namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of CommModel that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class CommModel
    {
        public static int UserType
        {
            get { return NotInRepository.Value<int>("CommModel.UserType"); }
        }

        public static string cdp
        {
            get { return NotInRepository.Value<string>("CommModel.cdp"); }
        }
    }
}
