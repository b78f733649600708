namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Bill kinds and the sort field of the goods-flow board procedures (BaseWEBEditionName.WltDataBoardReports): a
    /// bill kind is its own name; the sort field is not in this repository, so reading it fails,
    /// naming it.
    /// </summary>
    internal static class Config
    {
        public static string 送货单 { get { return "送货单"; } }
        public static string 送货退货单 { get { return "送货退货单"; } }
        public static string 调出单 { get { return "调出单"; } }
        public static string 排序子字段 { get { return NotInRepository.Text("Config.排序子字段"); } }
    }
}
