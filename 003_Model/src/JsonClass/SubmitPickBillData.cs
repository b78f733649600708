namespace Model.JsonClass
{
    public class SubmitPickBillData
    {
        public string DbName { get; set; }
        public AccessoryInfo Data { get; set; }
        public string ComId { get; set; }
        public string LoginID { get; set; }
        public string BillCode { get; set; }
        public string MobileSubmitGuid { get; set; }

        public class AccessoryInfo
        {
            public string POR_ACCESSORY { get; set; }
            public string POMSACCESSORY { get; set; }
            public string HRP_ACCESSORY { get; set; }
            public string SPARE_ACCESSORY { get; set; }
            public string POD_ID { get; set; }
        }
    }
}
