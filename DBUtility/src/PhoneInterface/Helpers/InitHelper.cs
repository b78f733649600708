namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of InitHelper that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class InitHelper
    {
        public static string ConPbuilderOrder
        {
            get { return NotInRepository.Value<string>("InitHelper.ConPbuilderOrder"); }
        }
    }
}
