/*
 * Filter for approved bills that combines database, type, date, bill, project, user and state
 * fields, all strings. Three pairs share storage: Remark with remark, DbName with dbname, and
 * userid with Userid, so each pair always returns one value. DbName_ is separate from both dbname
 * and DbName.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetApproved (查询审核单据).
    /// </summary>
    public class GetApprovedRootObject
    {
        public string dbname { get; set; }
        public string types { get; set; }
        public string Operator { get; set; }
        public string ETypeID { get; set; }
        /// <summary>
        /// Two date ranges exist, date1/date2 and begin_date/end_date, and neither is checked for
        /// order.
        /// </summary>
        public string date1 { get; set; }
        public string date2 { get; set; }
        public string BillNumber { get; set; }
        public string DbName_ { get; set; }
        public string PhoneCheckGetReData { get; set; }
        public string bill_no { get; set; }
        public string project_name { get; set; }
        public string customer_name { get; set; }
        public string after_project_manager { get; set; }
        public string sale_man { get; set; }
        public string remark { get; set; }
        public string audit_state { get; set; }
        public string Userid { get; set; }
        public string BelratorSign { get; set; }
        public string LoginID { get; set; }
        public string end_date { get; set; }
        public string Typeid { get; set; }
        public string vName { get; set; }
        public string aims { get; set; }
        public string Company { get; set; }
        public string Bustype { get; set; }
        public string Bustypename { get; set; }
        public string Remark { get { return remark; } set { remark = value; } } // same value as remark: JSON names match case-insensitively
        public string SaveMan { get; set; }
        public string SaveDate { get; set; }
        public string State { get; set; }
        public string AuditLevel { get; set; }
        /// <summary>
        /// DbName shares its value with dbname; for example, setting dbname to "a" and then DbName
        /// to "b" makes both return "b".
        /// </summary>
        public string DbName { get { return dbname; } set { dbname = value; } }
        public string begin_date { get; set; }
        /// <summary>
        /// userid shares its value with Userid, so setting either name replaces the value both
        /// return.
        /// </summary>
        public string userid { get { return Userid; } set { Userid = value; } }
    }
}
