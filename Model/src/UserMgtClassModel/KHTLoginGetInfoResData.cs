/*
 * Holds user and card details as strings, except for three bools, IsAllCanPay, IsAllCanGetCash and
 * IsDefaultCard, which default to false. IsBindBType is a string, not a bool, so callers compare
 * its text.
 */
namespace Model.UserMgtClassModel
{
    public class KHTLoginGetInfoResData
    {
        public string IsBindBType { get; set; }
        /// <summary>
        /// UserID, BaseUserID and CardUserId are three separate values; none is derived from
        /// another here.
        /// </summary>
        public string UserID { get; set; }
        public string CardNo { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string UserMobile { get; set; }
        public string CardUserId { get; set; }
        public string UserFullName { get; set; }
        public string UserIdentityCard { get; set; }
        public string CardState { get; set; }
        public bool IsAllCanPay { get; set; }
        public bool IsAllCanGetCash { get; set; }
        public bool IsDefaultCard { get; set; }
        public string BaseUserID { get; set; }
        public string BType { get; set; }
        public string SexName { get; set; }
        public string BaseRoleID { get; set; }
        public string BaseAPIManage { get; set; }
        public string BaseIMManageSysNo { get; set; }
        public string BaseIMSysNo { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationNo { get; set; }
        public string UserFrom { get; set; }
    }
}
