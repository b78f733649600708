namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The SQL texts of ERPA8Top_98_3's bill detail and dispatch messages (hidden text: not in
    /// this repository, so reading one fails, naming it).
    /// </summary>
    internal static class ConstValue
    {
        /// <summary>The bill queries run on the account set's business database.</summary>
        public const ConfigDbType ConfigDBType = ConfigDbType.Business;

        public static string ERPA8Top_2_3_17_SqlField { get { return NotInRepository.Text("ConstValue.ERPA8Top_2_3_17_SqlField"); } }
        public static string ERPA8Top_2_3_17_SqlField_SaleOfftake { get { return NotInRepository.Text("ConstValue.ERPA8Top_2_3_17_SqlField_SaleOfftake"); } }
        public static string ERPA8Top_98_3_SqlField_SendMessageSetting { get { return NotInRepository.Text("ConstValue.ERPA8Top_98_3_SqlField_SendMessageSetting"); } }
        public static string ERPA8Top_98_3_SqlField_SendMessageEType { get { return NotInRepository.Text("ConstValue.ERPA8Top_98_3_SqlField_SendMessageEType"); } }
        public static string ERPA8Top_98_3_SqlField_SendMessageDispatch { get { return NotInRepository.Text("ConstValue.ERPA8Top_98_3_SqlField_SendMessageDispatch"); } }
    }
}
