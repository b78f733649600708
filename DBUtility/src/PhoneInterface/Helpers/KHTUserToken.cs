namespace DBUtility.PhoneInterface
{
    /// <summary>The customer-link app's access tokens.</summary>
    internal static class KHTUserToken
    {
        /// <summary>The user and provider an access token stands for (the token's format is not in this repository).</summary>
        public static Token ToToken(string accessToken)
        {
            throw NotInRepository.Rule("KHTUserToken.ToToken");
        }

        internal sealed class Token
        {
            public string KHTUserID { get; set; }
            public string ProviderID { get; set; }
        }
    }
}
