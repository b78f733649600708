namespace DBUtility.PhoneInterface
{
    internal static class RALMEVELPubClass
    {
        /// <summary>The server's hardware description the product serial is made from (not in this repository).</summary>
        public static string PCHardWareInfo { get { return NotInRepository.Text("RALMEVELPubClass.PCHardWareInfo"); } }
    }
}
