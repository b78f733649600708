/*
 * Collects login and account values into one flat object: most members are strings, a set of bools
 * defaults to false when absent, and DBName is an alias of DbName, so either name reaches one
 * value. Several look-alike members are independent, such as Card_No and CardNo, Mobile and
 * UserMobile, UserPwd and Password, and UserID, BaseUserID and CardUserId, so each must be set
 * under the name its reader expects.
 */
namespace Model.UserMgtClassModel
{
    public class KHTLoginGetInfoReqData
    {
        public string LoginName { get; set; }

        public string CompanyCode { get; set; }
        public string Branch_NO { get; set; }
        public string Customer_ID { get; set; }
        public string Mobile { get; set; }
        /// <summary>
        /// A different property from CardNo further down; setting one leaves the other null.
        /// </summary>
        public string Card_No { get; set; }
        public string ProLoginID { get; set; }
        /// <summary>
        /// IsEmpty and the bool members after it default to false when not supplied, so a missing
        /// value reads the same as an explicit false.
        /// </summary>
        public bool IsEmpty { get; set; }
        public bool T { get; set; }
        public bool B { get; set; }
        public string DBKey { get; set; }
        public string UserOnlyAccount { get; set; }
        public string SpecialPwd { get; set; }
        public string DataIP { get; set; }
        public string UserIP { get; set; }
        public string ISDispatching { get; set; }
        public string ModuleList { get; set; }
        public string DbName { get; set; }
        public string BLicence { get; set; }
        public string BusinessName { get; set; }
        public string MerchantId { get; set; }
        public string FBasisID { get; set; }
        public string Fid { get; set; }
        public string EID { get; set; }
        public string CardNo { get; set; }
        public string UserCode { get; set; }
        public string UserMobile { get; set; }
        public string UserName { get; set; }
        public string RealName { get; set; }
        public string CardUserId { get; set; }
        public string BType { get; set; }
        public string RealNumber { get; set; }
        public string CardState { get; set; }
        public bool IsAllCanPay { get; set; }
        public bool IsAllCanGetCash { get; set; }
        public bool IsDefaultCard { get; set; }
        public string BaseUserID { get; set; }
        public string SexName { get; set; }
        public string BaseAPIManage { get; set; }
        public string BaseIMManageSysNo { get; set; }
        public string BaseIMSysNo { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationNo { get; set; }
        public string UserPwd { get; set; }
        public string BaseRoleID { get; set; }
        /// <summary>
        /// SaveLoginInfo, upProg, IsLogin and IsUpdate below are bools too, false by default.
        /// </summary>
        public bool SaveLoginInfo { get; set; }
        public string CID { get; set; }
        public string DBName { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public string FieldID { get; set; }
        public string Input { get; set; }
        public string SysUsers { get; set; }
        public bool upProg { get; set; }
        public bool IsLogin { get; set; }
        public bool IsUpdate { get; set; }
        public string phoneIMEI { get; set; }
        public string PCode { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// A time kept as text, so comparisons need parsing.
        /// </summary>
        public string CheckTime { get; set; }
        public string phoneUDID { get; set; }
        public string UserID { get; set; }
    }
}
