namespace EVTAVIA
{
    /// <summary>The token a phone user was given at log-in.</summary>
    public static class GetToken
    {
        /// <summary>The user tokens are kept in a store that is not in this repository, so the lookup fails.</summary>
        public static string GetUserToken(string userCode)
        {
            return NotInRepository.Value<string>("GetToken.GetUserToken (the user token store)");
        }
    }
}
