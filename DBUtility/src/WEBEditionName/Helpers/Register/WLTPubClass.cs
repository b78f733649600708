namespace DBUtility.WEBEditionName
{
    internal static class WLTPubClass
    {
        /// <summary>The server's hardware description the registration is bound to (as RALMEVELPubClass gives it).</summary>
        public static string PCHardWareInfo { get { return RALMEVELPubClass.PCHardWareInfo; } }
    }
}
