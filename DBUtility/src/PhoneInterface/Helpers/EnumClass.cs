namespace DBUtility.PhoneInterface
{
    /// <summary>Named command texts (not in this repository: reading one fails, naming it).</summary>
    internal static class EnumClass
    {
        internal static class CommandText
        {
            public static int FuncGoodsBill { get { return NotInRepository.Number("EnumClass.CommandText.FuncGoodsBill"); } }
        }
    }
}
