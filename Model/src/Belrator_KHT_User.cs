/*
 * Holds one user account record as a flat set of auto-properties with no logic of its own. It
 * covers login and identity fields, linked trading-party, warehouse and employee codes, pricing
 * settings, card-holder details, profile fields such as nickname, sex and location, and
 * organization data. It derives from PubInterModel, so whatever that base declares travels with
 * every instance.
 */
using System;
using Model.JsonClass;

namespace Model
{
    /// <summary>
    /// Status fields are ints, so a record read without them holds 0 for BindStatus, IsStop and
    /// Deleted.
    /// </summary>
    public class Belrator_KHT_User : PubInterModel
    {
        /// <summary>
        /// SysID is an int, so a record built without it reads as 0 rather than null.
        /// </summary>
        public int SysID { get; set; }         
        public int UserTeam { get; set; }    //区域类别
        public string KHTUserID { get; set; }
        /// <summary>
        /// Despite its name, this field holds the dealer's unique code.
        /// </summary>
        public string  WeChatID { get; set; } //经销商唯一码
        public string STypeID { get; set; }
        public string BTypeID { get; set; }
        /// <summary>
        /// BindStatus and IsBindBType are independent ints, and nothing in this class keeps them in
        /// step.
        /// </summary>
        public int BindStatus { get; set; }
        public string BTypeName { get; set; }
        public string PassWord { get; set; }
        public string Person { get; set; }
        /// <summary>
        /// Mobile and UserMobile are separate fields, and neither is filled from the other here.
        /// </summary>
        public string Mobile { get; set; }
        public string GraspETypeID { get; set; }
        public string GraspUserID { get; set; }
        public string GraspKTypeID { get; set; }
        public string PriceRule { get; set; }
        public string PriceType { get; set; }
        public int SettlementWay { get; set; }
        /// <summary>
        /// Login times are kept as strings, so their format is whatever the sender supplies.
        /// </summary>
        public string FirstLoginTime { get; set; }
        public string LastLoginTime { get; set; }
        public int IsStop { get; set; }
        /// <summary>
        /// Deleted and IsDel are two independent flags, so code reading deletion state must know
        /// which one it relies on.
        /// </summary>
        public int Deleted { get; set; }
        public string XiwaMaxTime { get; set; }
        public string Explain { get; set; }
        public string Comment { get; set; }
        public int VersionType { get; set; }
        public string Clouds { get; set; }
        public string UserName { get; set; }
        public int OpenLimit { get; set; }
        public int IsBindBType { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset BindBTypeTime holds DateTime.MinValue, not null,
        /// and "never bound" can only be told apart by checking for that value.
        /// </summary>
        public DateTime BindBTypeTime { get; set; }
        public string CardNo { get; set; }
        public string UserMobile { get; set; }
        public string UserFullName { get; set; }
        public int CardUserId { get; set; }
        public string BType { get; set; }
        public string UserIdentityCard { get; set; }
        public string OpenID { get; set; }
        public string NickName { get; set; }
        public string Sex { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string HeadImgUrlSmall { get; set; }
        public string HeadImgUrlLarge { get; set; }
        public string HeadImgIconUrl { get; set; }
        public string SysMode { get; set; }
        public string PhoneType { get; set; }
        public string UserNotes { get; set; }
        /// <summary>
        /// AddDateTime and UpdateDateTime also default to DateTime.MinValue, and nothing here sets
        /// them when a record is created or changed.
        /// </summary>
        public DateTime AddDateTime { get; set; }
        public DateTime UpdateDateTime { get; set; }
        public int IsDel { get; set; }
        public int OrderBy { get; set; }
        public string BaseAPIManage { get; set; }
        public int BaseIMManageSysNo { get; set; }
        public int BaseIMSysNo { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationNo { get; set; }
        public string AccountCode { get; set; }
        public string EditionName { get; set; }
    }
}
