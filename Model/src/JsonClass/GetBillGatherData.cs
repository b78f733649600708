/*
 * Holds bill-gather query inputs as nullable strings covering database, bill type, user, edition,
 * company, storage and customer codes.
 */
using System;

namespace Model.JsonClass
{
    public class GetBillGatherData
    {
        public string DbName { get; set; }
        public string BillType { get; set; }
        public string UserID { get; set; }
        public string EDITIONNAME { get; set; }
        public string StorageInfosId { get; set; }
        public string BTypeCode { get; set; }
        public string DaJuHao { get; set; }
        public string CompanyCode { get; set; }
    }
}
