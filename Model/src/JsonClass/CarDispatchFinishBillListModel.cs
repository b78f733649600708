namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetCarDispatchFinishBillList (配送：获取车辆一天配送完成的单据列表).
    /// </summary>
    public class CarDispatchFinishBillListModel
    {
        public string Catalog { get; set; }
        public string UserData { get; set; }
        public string OrgUserInfo { get; set; }
        public string HostInfo { get; set; }
    }
}
