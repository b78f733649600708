/*
 * Holds one flat set of string properties, so totals, balances, dates and counts all arrive as
 * text. Two pairs of names share one backing value: DBName with DbName and Fax with FAX. Other
 * look-alike names, such as CompName, CompanyName and XCompanyName, or Phone, XPhone and
 * ContactPhone, are separate properties, and each must be filled on its own.
 */
namespace Model
{
    public class PrintARAP
    {
        public string Type { get; set; }
        /// <summary>
        /// ARTotal and the other Total and Amount values are strings, so summing or comparing them
        /// needs parsing first; an unset one is null, not zero.
        /// </summary>
        public string ARTotal { get; set; }
        public string IFMTotal { get; set; }
        public string ApplyFMTotal { get; set; }
        public string AdvanceTotal { get; set; }
        public string ARApplyTotal { get; set; }
        public string APTotal { get; set; }
        public string APApplyTotal { get; set; }
        /// <summary>
        /// A string, not a bool, so any on or off reading is left to callers.
        /// </summary>
        public string CloudPrint { get; set; }
        public string BillNumber { get; set; }
        public string DbName { get; set; }
        public string FlwjWh { get; set; }
        public string BillNumberID { get; set; }
        public string PrName { get; set; }
        public string TotalCount { get; set; }
        public string TotalWeight { get; set; }
        public string TotalMoney { get; set; }
        public string CustomerName { get; set; }
        public string BillDate { get; set; }
        public string Operator { get; set; }
        public string spbhfw { get; set; }
        public string xsddh { get; set; }
        public string dwmc { get; set; }
        public string phoneevaluate { get; set; }
        public string grid { get; set; }
        public string mobphone { get; set; }
        public string numbers { get; set; }
        public string FAX { get; set; }
        public string consignmentWeight { get; set; }
        public string unit { get; set; }
        public string yhzh { get; set; }
        public string email { get; set; }
        public string ClientName { get; set; }
        public string UserLoginId { get; set; }
        public string Arap { get; set; }
        public string MasterTemplateID { get; set; }
        public string ContactPhone { get; set; }
        public string PreBalance { get; set; }
        public string ContactName { get; set; }
        /// <summary>
        /// ARAP1, ARAP2 and ARAP3 are separate from Arap and from each other; nothing here links
        /// their values.
        /// </summary>
        public string ARAP1 { get; set; }
        public string SaleMoney { get; set; }
        public string ARAP2 { get; set; }
        public string ARAP3 { get; set; }
        public string DBName { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public string CompName { get; set; }
        public string BillType { get; set; }
        public string Address { get; set; }
        public string ClearEnd { get; set; }
        public string AMount { get; set; }
        public string AmountARAP { get; set; }
        public string AmountRClearEnd { get; set; }
        public string AmountPClearEnd { get; set; }
        public string CleanSum { get; set; }
        public string Coupon { get; set; }
        public string OtherExpenses { get; set; }
        public string OtherRevenue { get; set; }
        public string AwardCosting { get; set; }
        public string AwardRevenue { get; set; }
        /// <summary>
        /// Customer is separate from CustomerName and ClientName; each must be set on its own.
        /// </summary>
        public string Customer { get; set; }
        public string CloudUserName { get; set; }
        public string PrintTitle { get; set; }
        public string XPerson { get; set; }
        public string XCompanyName { get; set; }
        public string XMobile { get; set; }
        public string StatementSum { get; set; }
        public string XPhone { get; set; }
        public string CompanyName { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Reads and writes FAX, so both names always hold the same value; setting either
        /// overwrites the other, and whichever is assigned last wins.
        /// </summary>
        public string Fax { get { return FAX; } set { FAX = value; } }
        public string BillID { get; set; }
    }
}
