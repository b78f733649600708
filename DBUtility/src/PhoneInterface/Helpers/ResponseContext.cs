namespace DBUtility.PhoneInterface
{
    /// <summary>The request's server context.</summary>
    internal sealed class ResponseContext
    {
        public static readonly ResponseContext Instance = new ResponseContext();

        /// <summary>The production/development node the request's data lives on (not in this repository).</summary>
        public string GetPRODDEV_Node()
        {
            return NotInRepository.Text("ResponseContext.GetPRODDEV_Node");
        }
    }
}
