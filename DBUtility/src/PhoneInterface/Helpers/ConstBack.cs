namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ConstBack that the phone classes read.</summary>
    internal static class ConstBack
    {
        public static int RDTABLE_0
        {
            get { return 0; }
        }
    }
}
