namespace DBUtility.PhoneInterface
{
    internal static class CommBase
    {
        /// <summary>Result values of the pick-bill procedures (not in this repository: reading one fails, naming it).</summary>
        internal static class CommConvert
        {
            public static int IntFalse1 { get { return NotInRepository.Number("CommBase.CommConvert.IntFalse1"); } }
        }
    }
}
