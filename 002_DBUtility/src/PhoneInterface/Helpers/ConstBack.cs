namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ConstBack that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class ConstBack
    {
        public static int RDTABLE_0
        {
            get { return NotInRepository.Value<int>("ConstBack.RDTABLE_0"); }
        }
    }
}
