namespace DBUtility.PhoneInterface
{
    internal static class SysStr
    {
        /// <summary>The unity SQL texts by rule number (hidden text: reading one fails, naming it).</summary>
        public static readonly HiddenTextTable UnityData = new HiddenTextTable("SysStr.UnityData");
    }
}
