namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3
    {
        /// <summary>The security condition a query is filtered by before it runs (how it is built is not in this repository).</summary>
        private string SecurityBefore(string company, string function, string userId)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.SecurityBefore");
        }
    }
}
