namespace DBUtility.PhoneInterface
{
    /// <summary>Decodes the extra information a request carries (its encoding is not in this repository).</summary>
    internal static class ZenraRo
    {
        public static string Invoke(BasePhoneInterface owner, string encoded)
        {
            throw NotInRepository.Rule("ZenraRo.Invoke");
        }
    }
}
