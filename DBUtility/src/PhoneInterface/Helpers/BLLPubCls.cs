namespace DBUtility.PhoneInterface
{
    internal static class BLLPubCls
    {
        /// <summary>The year list's SQL text (hidden text: reading it fails, naming it).</summary>
        public static string YearStr { get { return NotInRepository.Text("BLLPubCls.YearStr"); } }
    }
}
