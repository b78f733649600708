namespace DBUtility.PhoneInterface
{
    internal static class Constant
    {
        /// <summary>The door-query condition on a column (how it is built is not in this repository).</summary>
        public static string GetDoorQuerystr(string queryString, string column)
        {
            throw NotInRepository.Rule("Constant.GetDoorQuerystr");
        }
    }
}
