using System;

namespace Model.JsonClass
{
    public class BTypeBrandYSTotal
    {
        public string DBName { get; set; }
        public string DepIDSql { get; set; }
        public string CompanyID { get; set; }
        public string BTypeID { get; set; }
        public Guid Orgid { get; set; }
        public string DbName { get; set; }
        public string WareHouse { get; set; }
    }
}
