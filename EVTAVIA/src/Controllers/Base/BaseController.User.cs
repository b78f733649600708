using System;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The signed-in user under the names the actions use. Each name reads one field of the login
    /// ticket: the user's id, name, edition, database (account set), account-set code, system type
    /// or limit group; values the ticket does not carry are read from the session.
    /// </summary>
    public partial class BaseController
    {
        private WebUser webUser;

        /// <summary>The signed-in user (null when no one is signed in).</summary>
        public WebUser CurrentUser
        {
            get
            {
                if (webUser == null && HasTicket)
                {
                    webUser = new WebUser
                    {
                        Id = TicketUserId,
                        UserName = TicketUserName,
                        EditionName = TicketEditionName,
                        DbName = TicketDbName,
                        CompanyID = TicketZtCode,
                        SysType = TicketSysType,
                        GroupId = TicketLimitGroupId,
                        ConnStr = UserConnectionString,
                        OrgUserInfo = new WebUser.DbSource { DataSource = UserConnectionString, HostRoot = Request.Url.GetLeftPart(UriPartial.Authority) + Request.ApplicationPath },
                        CurWarning = new WebUser.Department { DepartMentID = SessionText("DepartMentID") }
                    };
                }
                return webUser;
            }
        }

        public WebUser LoginUser { get { return CurrentUser; } }
        public WebUser UserInfo { get { return CurrentUser; } }
        public WebUser user { get { return CurrentUser; } }
        public WebUser CurrentUserInfo { get { return CurrentUser; } }
        public WebUser ApplicationContext { get { return CurrentUser; } }
        public WebUser AdminInfo { get { return CurrentUser; } }
        public WebUser LoginInfo { get { return CurrentUser; } }
        public WebUser room { get { return CurrentUser; } }
        public WebUser LoggedUser { get { return CurrentUser; } }
        public WebUser UserProfile { get { return CurrentUser; } }
        public WebUser CheckLogin() { return CurrentUser; }
        public WebUser GetUser() { return CurrentUser; }
        public WebUser getUserInfo() { return CurrentUser; }
        public WebUser Curr__User_() { return CurrentUser; }
        public WebUser GetLoginInfo() { return CurrentUser; }
        public WebUser getUserPara() { return CurrentUser; }

        /// <summary>True when no one is signed in: the pages that test it send the visitor to the login.</summary>
        public bool IsLogin { get { return !HasTicket; } }
        public bool isnull() { return !HasTicket; }
        public bool CheckUserLogin() { return HasTicket; }

        // The user's id.
        public string UserID { get { return TicketUserId; } }
        public string UserId { get { return TicketUserId; } }
        public string userid { get { return TicketUserId; } }
        public string userID { get { return TicketUserId; } }
        public string uid { get { return TicketUserId; } }
        public string LoginUserId { get { return TicketUserId; } }
        public string CurrentUserId { get { return TicketUserId; } }
        public string currentUserID { get { return TicketUserId; } }
        public string CUserID { get { return TicketUserId; } }
        public string WUserID { get { return TicketUserId; } }
        public string GetUserID { get { return TicketUserId; } }
        public string GetLoginUserID { get { return TicketUserId; } }
        public string A_Login_ID { get { return TicketUserId; } }
        public string LoginID { get { return TicketUserId; } }
        public string LoginId { get { return TicketUserId; } }
        public string CurMobileUserID { get { return TicketUserId; } }
        public string BaseCpntUserId { get { return TicketUserId; } }
        public string OperatorID { get { return TicketUserId; } }
        public string BasePartyId { get { return TicketUserId; } }
        public int GetUserId() { int id; return int.TryParse(TicketUserId, out id) ? id : 0; } // a number, as its callers read it: a DbContext or DbHelper keeps it as context, not as a database
        public string LoadUserID() { return TicketUserId; }
        public string GetUserLoginId() { return TicketUserId; }
        public string GetRalmevelUseridByOptr(string optr) { return string.IsNullOrEmpty(optr) ? TicketUserId : optr; }

        // The user's (login) name.
        public string UserName { get { return TicketUserName; } }
        public string username { get { return TicketUserName; } }
        public string currentUserName { get { return TicketUserName; } }
        public string CurrentUserName { get { return TicketUserName; } }
        public string CurMobileUserName { get { return TicketUserName; } }
        public string currentRealName { get { return TicketUserName; } }
        public string LoginName { get { return TicketUserName; } }
        public string UserCode { get { return TicketUserName; } }
        public string UserAccount { get { return TicketUserName; } }
        public string GetLoginAccount { get { return TicketUserName; } }
        public string MOperator { get { return TicketUserName; } }
        public string GetLoginName() { return TicketUserName; }
        public string GetLoginer() { return TicketUserName; }
        public string GetCurrentUserName() { return TicketUserName; }
        public string GetCurUserCode() { return TicketUserName; }
        public string GetUserCode() { return TicketUserName; }
        public string GetAssName() { return TicketUserName; }

        // The ERP edition the user's account set runs on.
        public string EditionName { get { return TicketEditionName; } }
        public string CurEditionName { get { return TicketEditionName; } }
        public string Editionid { get { return TicketEditionName; } }
        public string Name() { return TicketEditionName; }
        public string GetConnection() { return TicketEditionName; }

        // The user's database (account set), which the DB helpers bind their connection to.
        public string DbName { get { return TicketDbName; } }
        public string DBName { get { return TicketDbName; } }
        public string C_ID { get { return TicketDbName; } }
        public string C_Name { get { return TicketDbName; } }
        public string ConText { get { return TicketDbName; } }
        public string DataContext { get { return TicketDbName; } }
        public string TenantCode { get { return TicketDbName; } }
        public string OrgID { get { return TicketDbName; } }
        public string Code { get { return TicketDbName; } }
        public string CusNo { get { return TicketDbName; } }
        public string WMUserType { get { return TicketDbName; } }
        public string Suid { get { return TicketDbName; } }
        public string HubName { get { return TicketDbName; } }
        public string Plan { get { return TicketDbName; } }
        public string PageInfo { get { return TicketDbName; } }
        public string PrintDBConStr { get { return TicketDbName; } }
        public string LoginIntactName { get { return TicketDbName; } }
        public string Company { get { return TicketDbName; } }
        public string CompanyCode { get { return TicketDbName; } } // the database its callers open (DbHelperFactory.Create, new DbHelper(conn, CompanyCode))
        public string CompayInfo { get { return TicketDbName; } }
        public string DBConnection { get { return TicketDbName; } }
        public string DbConnectionName { get { return TicketDbName; } }
        public string ControllerName { get { return TicketDbName; } }
        public string CurrReportingContextLocal { get { return TicketDbName; } }
        public string ShopAuthorization { get { return TicketDbName; } }
        public string DomainNoID { get { return TicketDbName; } }
        public string CenterServer { get { return TicketDbName; } }
        public string ClientIP { get { return TicketDbName; } }
        public string UserToken { get { return TicketDbName; } }
        public string LoginAreaCode() { return TicketDbName; }
        public string USER_LOGIN() { return TicketDbName; }
        public string GetActiveURL() { return TicketDbName; }
        public string LoadDBName() { return TicketDbName; }
        public string GetDBName() { return TicketDbName; }
        public string GetDBCon() { return TicketDbName; }
        public string getDBConn() { return TicketDbName; }
        public string GetBD() { return TicketDbName; }
        public string GetCurrentUser() { return TicketDbName; }
        public string GetWebUrl() { return TicketDbName; }
        public string GetIdentity() { return TicketDbName; }
        public string GetHttpHeaderSEID() { return TicketDbName; }
        public string GetFilter() { return TicketDbName; }
        public string GetBalancePath() { return TicketDbName; }
        public string ReturnAgentName(Controller controller) { return TicketDbName; }
        public DBUtility.DbContext GetData(string dbName) { return new DBUtility.DbContext(DBUtility.PubConstant.ConnectionString, dbName); }
        public DBUtility.DbContext curContext { get { return new DBUtility.DbContext(DBUtility.PubConstant.ConnectionString, TicketDbName); } }

        // Connection strings: the default one and the user's account-set database.
        public string ConnStr { get { return DBUtility.PubConstant.ConnectionString; } }
        public string ConnectionString { get { return DBUtility.PubConstant.ConnectionString; } }
        public string WltConnName { get { return DBUtility.PubConstant.ConnectionString; } }
        public string SqlWLT() { return DBUtility.PubConstant.ConnectionString; }
        public string mySqlConnStr { get { return UserConnectionString; } }
        public string LocalSqlDbInfo { get { return DBUtility.PubConstant.ConnectionString; } } // the shop's tables: the default database
        public string CompanyDBUrl { get { return UserConnectionString; } }
        /// <summary>The name of the connectionStrings entry in Web.config.</summary>
        public string DefaultConnection { get { return "DefaultConnection"; } }

        // The user's account set (company) code.
        public string CompanyId { get { return TicketZtCode; } }
        public string CurrentCompanyId { get { return TicketZtCode; } }
        public int currentCompanyID { get { int id; return int.TryParse(TicketZtCode, out id) ? id : 0; } }
        public int CurMobileCompanyID { get { int id; return int.TryParse(TicketZtCode, out id) ? id : 0; } }
        public string UnitCode { get { return TicketZtCode; } }
        public string ChildUnitCode { get { return TicketZtCode; } }
        public string CustomerCode { get { return TicketZtCode; } }
        public string WId { get { return TicketZtCode; } }
        public string acctid { get { return TicketZtCode; } }
        public string StoreCode { get { return TicketZtCode; } }
        public string GetCompanyID() { return TicketZtCode; }
        public string GetCompanyid() { return TicketZtCode; }
        public string GetCompanyCode() { return TicketZtCode; }
        public string GetClientId() { return TicketZtCode; }
        public string GetCorpId() { return TicketZtCode; }
        public string LoginOrgID() { return TicketZtCode; }
        public string GetStoreCode(string prefix) { return prefix + TicketZtCode; }
        public string getuserUnitID(Controller controller) { return TicketZtCode; }

        // The user's limit (rights) group and system type.
        public string getuserGroupID(Controller controller) { return TicketLimitGroupId; }
        public string RoleType { get { return TicketLimitGroupId; } }
        public string GetDepartmentId() { return TicketLimitGroupId; }
        public string UserType { get { return TicketSysType; } }
        public string userType { get { return TicketSysType; } }
        public string usertype { get { return TicketSysType; } }
        public string CurMobileDeviceType { get { return TicketSysType; } }
        public string GetShopType() { return TicketSysType; }
        public string GetXNLX() { return TicketSysType; }
        public bool EnableU8() { return TicketLimitAutoSync == "1"; }

        // Values a page keeps in the session.
        public string CompanyName { get { return SessionText("CompanyName"); } }
        public string currentCompanyName { get { return SessionText("CompanyName"); } }
        public string ShopName { get { return SessionText("ShopName"); } }
        public string UserAddress { get { return SessionText("UserAddress"); } }
        public string UserPhone { get { return SessionText("UserPhone"); } }
        public string UserMobile { get { return SessionText("UserPhone"); } }
        /// <summary>The photo watermark switch of the user's account set, where GetPhotoWaterMark reads it.</summary>
        public string PhotoWaterMark { get { return Convert.ToString(WLTBLL.SQLHelper.ExecuteScalar(UserConnectionString, "Select ParameterValue From Config_Parameter Where ID=111")); } }
        public string CodeNumber { get { return SessionText("CodeNumber"); } }
        public string BtypeID { get { return SessionText("BtypeID"); } }
        public string btypeid { get { return SessionText("BtypeID"); } }
        public string CusId { get { return SessionText("CusId"); } }
        public string Distco { get { return SessionText("Distco"); } }
        public string GetWarehouseID { get { return SessionText("WarehouseID"); } }
        public string GetDbmodelID { get { return SessionText("DbmodelID"); } }
        public string CSName { get { return SessionText("CSName"); } }
        public string useriscs { get { return SessionText("useriscs"); } }
        public string CheckCommitType { get { return SessionText("CheckCommitType"); } }
        public string printMachinePriceAuthority { get { return SessionText("printMachinePriceAuthority"); } }
        public string LoginProID() { return SessionText("ProID"); }
        public string GetAppid() { return SessionText("appid"); }
        public string UserCookies { get { return Request.Headers["Cookie"]; } }
        public string LoginIP() { return Request.UserHostAddress; }

        /// <summary>The base address of the KHT web API (appSettings KhtApiAddress).</summary>
        public string address { get { return Setting("KhtApiAddress"); } }
    }
}
