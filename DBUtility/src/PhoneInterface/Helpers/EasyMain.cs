namespace DBUtility.PhoneInterface
{
    internal static class EasyMain
    {
        /// <summary>The parts, in order.</summary>
        public static string[] GetTempArray(params string[] parts)
        {
            return parts;
        }

        /// <summary>The parts joined with nothing between them.</summary>
        public static string Join(string[] parts)
        {
            return string.Concat(parts ?? new string[0]);
        }
    }
}
