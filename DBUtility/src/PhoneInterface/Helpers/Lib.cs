namespace DBUtility.PhoneInterface
{
    /// <summary>Helpers of the sign-bill queries (their rules are not in this repository).</summary>
    internal static class Lib
    {
        public static string Join(string values, string dbName)
        {
            throw NotInRepository.Rule("Lib.Join");
        }

        public static RALMEVEL.HashObject.HashObject CallInterface(BasePhoneInterface owner, object resultKind, string code, string message, RALMEVEL.HashObject.HashObject data)
        {
            throw NotInRepository.Rule("Lib.CallInterface");
        }
    }
}
