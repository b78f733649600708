namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Bill kinds and the sort field of the goods-flow board procedures (BaseWEBEditionName.12);
    /// the product's values are not in this repository, so reading one fails, naming it.
    /// </summary>
    internal static class Config
    {
        public static string 送货单 { get { return NotInRepository.Text("Config.送货单"); } }
        public static string 送货退货单 { get { return NotInRepository.Text("Config.送货退货单"); } }
        public static string 调出单 { get { return NotInRepository.Text("Config.调出单"); } }
        public static string 排序子字段 { get { return NotInRepository.Text("Config.排序子字段"); } }
    }
}
