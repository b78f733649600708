namespace DBUtility.PhoneInterface
{
    internal static class BaseFunction
    {
        /// <summary>The query limited to its first rows (how many is not in this repository).</summary>
        public static string AddTopNumber(string sql)
        {
            throw NotInRepository.Rule("BaseFunction.AddTopNumber");
        }
    }
}
