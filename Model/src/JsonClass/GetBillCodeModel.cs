using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBillCode (获取物联通单据编号接口).
    /// </summary>
    public class GetBillCodeModel
    {
        public string Caption { get; set; }
        public string CountType { get; set; }
        public DateTime FlowDate { get; set; }
        public string EditionName { get; set; }
        public string CompanyCode { get; set; }
        public string DbCode { get; set; }
        public string DbName { get; set; }
    }
}
