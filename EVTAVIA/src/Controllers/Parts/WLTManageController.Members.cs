using System;
using System.Data;
using System.Text;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Helpers the management pages reach by short names (dbo, userbll, menu, orderdal, WLTManagedal,
    /// wltMan, BLLSess, BllContext, GetHelper). Each works on the signed-in user's account set through
    /// the edition class of the request; where no class in this repository holds the statement the
    /// member fails naming what it lacks.
    /// </summary>
    public partial class WLTManageController
    {
        /// <summary>The account-set database and the user, for the accounting-period pages.</summary>
        private static class dbo
        {
            public static DbHelperSQL BuildDBC(BaseController controller) { return new DbHelperSQL(PubConstant.GetConnectionString(controller.DbName)); }
            public static WebUser GetUser(BaseController controller) { return controller.CurrentUser; }
            public static string GetComId(BaseController controller) { return controller.CompanyId; }
            public static string GetUserName(BaseController controller) { return controller.UserName; }
        }

        /// <summary>The result codes of the management pages, and their JSON form.</summary>
        public static class ResultCode
        {
            public const string Exception = "Exception";

            public static string ToJson(object value) { return Newtonsoft.Json.JsonConvert.SerializeObject(value); }
        }

        /// <summary>Whether the signed-in user may delete notes ("1"), as the session holds it.</summary>
        private object AllowDelete { get { return Session["AllowDelete"] ?? ""; } }

        /// <summary>The account-set database of the request.</summary>
        private DbContext GetHelper() { return curContext; }

        private static class menu
        {
            public static DataSet QueryAllWltRight(string rightType, string dbName) { throw Lacking.Of("menu.QueryAllWltRight"); }
        }

        private static class orderdal
        {
            public static DataTable GetCopyRightEditionType(string editionName) { throw Lacking.Of("orderdal.GetCopyRightEditionType"); }
        }

        private static class WLTManagedal
        {
            public static DataTable GetWLTCopyRightsList(StringBuilder where) { return Editions.Web().GetWLTCopyRightsList(where.ToString(), LoginTicket.Current.DbName); }
        }

        private static class wltMan
        {
            /// <summary>One page of a promotion bill's employees (edition GetPromoEtype) in the user's account set; entId names the same company.</summary>
            public static DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string entId, string billType, string loginId)
            {
                return Editions.Web().GetPromoEtype(btypeid, billNid, pagesize, page, ref count, LoginTicket.Current.DbName, billType, loginId);
            }
        }

        private readonly UserRights _userbll = new UserRights();
        private UserRights userbll { get { return _userbll; } }

        public class UserRights
        {
            public int UpdateStatus(string userToken, int status, string dbName) { throw Lacking.Of("userbll.UpdateStatus"); }
            public DataTable GetRoleList(string dbName) { throw Lacking.Of("userbll.GetRoleList"); }
            public string GetFlag(string rightId, string roleId, string value) { throw Lacking.Of("userbll.GetFlag"); }
            public int UpdateWLTRightsSetting(string flags, string dbName) { throw Lacking.Of("userbll.UpdateWLTRightsSetting"); }
        }

        private DispatchSessions _bllSess;
        private DispatchSessions BLLSess { get { return _bllSess ?? (_bllSess = new DispatchSessions(this)); } }

        public class DispatchSessions
        {
            public DispatchSessions(BaseController controller) { IDispatchSess = new DispatchSession(controller); }
            public DispatchSession IDispatchSess { get; private set; }
        }

        public class DispatchSession
        {
            private readonly BaseController controller;
            public DispatchSession(BaseController controller) { this.controller = controller; }
            public string GetCurUserCode() { return controller.GetCurUserCode(); }
            public bool ExistUnComDispatchBill(string userCode) => Editions.Web().JudgeHaveUnComDispatchBill(userCode, controller.DbName);
            public int GetInt(string billCode) { throw Lacking.Of("IDispatchSess.GetInt"); }
            public DataTable GetBillCustomFields(string billType, int singleStep) => Editions.Web().GetBillCustomFieldsByBillType(billType, singleStep, controller.DbName);
            public DataTable GetAllGraspField(string billType) => Editions.Web().GetAllGraspFieldByBillType(billType, controller.DbName);
        }

        private readonly PriceTypeContext _bllContext = new PriceTypeContext();
        private PriceTypeContext BllContext { get { return _bllContext; } }

        public class PriceTypeContext
        {
            public PriceTypeContext() { BasePriceTyp = new PriceTypes(); }
            public PriceTypes BasePriceTyp { get; private set; }
        }

        public class PriceTypes
        {
            public int AddBtype(string btype, string btype2, string btype3, string btype4, string dlrTypeName, string rolName, string dlrScaleName, string priceStrategy, string preModel, string scaleModel, string payCycle, WebUser user)
            {
                throw Lacking.Of("BasePriceTyp.AddBtype");
            }
        }
    }
}
