/*
 * Gives each column of the user table one string constant, so the code that reads the table and
 * the code that builds replies spell every name the same way. Each constant's value is the column
 * name after the underscore in its identifier; for example, FieldName_CardNo holds "CardNo".
 */
namespace BLL.CodeMessage
{
    /// <summary>Columns of the customer-card user table (Belrator_KHT_User), also the keys they are sent back under.</summary>
    public static class Belrator_KHT_UserClass
    {
        /// <summary>
        /// These are const fields, so their values are compiled into every assembly that uses them.
        /// Changing a value therefore means rebuilding those assemblies as well.
        /// </summary>
        public const string FieldName_UserID = "UserID";
        public const string FieldName_CardNo = "CardNo";
        public const string FieldName_CardUserId = "CardUserId";
        public const string FieldName_UserName = "UserName";
        public const string FieldName_UserMobile = "UserMobile";
        public const string FieldName_UserFullName = "UserFullName";
        public const string FieldName_UserIdentityCard = "UserIdentityCard";
        public const string FieldName_IsBindBType = "IsBindBType";
        public const string FieldName_BindBTypeTime = "BindBTypeTime";
        public const string FieldName_CurrentBType = "CurrentBType";
        public const string FieldName_BType = "BType";
        public const string FieldName_CardState = "CardState";
        public const string FieldName_IsAllCanPay = "IsAllCanPay";
        public const string FieldName_IsAllCanGetCash = "IsAllCanGetCash";
        public const string FieldName_IsDefaultCard = "IsDefaultCard";
        public const string FieldName_BaseUserID = "BaseUserID";
        public const string FieldName_SexName = "SexName";
        public const string FieldName_BaseRoleID = "BaseRoleID";
        public const string FieldName_BaseAPIManage = "BaseAPIManage";
        public const string FieldName_BaseIMManageSysNo = "BaseIMManageSysNo";
        public const string FieldName_BaseIMSysNo = "BaseIMSysNo";
        public const string FieldName_OrganizationName = "OrganizationName";
        public const string FieldName_OrganizationNo = "OrganizationNo";
        /// <summary>
        /// This identifier is written FieldNmae_UserFrom, and references must use that exact
        /// spelling; its value is the column name UserFrom.
        /// </summary>
        public const string FieldNmae_UserFrom = "UserFrom";
    }
}
