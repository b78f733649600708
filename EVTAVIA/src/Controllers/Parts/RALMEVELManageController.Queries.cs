using System.Web.Mvc;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    /// <summary>The customer levels, and work of the payment and hotel-user pages whose SQL is not in this repository (each stops with its name).</summary>
    public partial class RALMEVELManageController
    {
        /// <summary>The customer levels, as WLTManageController declares them.</summary>
        Belrator_BTypeLeveal businessLogic = new Belrator_BTypeLeveal();

        private FileResult ExportPayAccountData_old(string businessId, string date, string tradeBillId, string payType, string status, string businessName, string typeName, string statusName) { throw new System.InvalidOperationException("ExportPayAccountData_old: the query it runs is not in this repository"); }

        private string OperationUser(string userId, string optr, string motelId, string account, string password, string name, string level, string mobile, string address, string regCode, string fatherAccount, string limitLevels, string openCity, string remarks, string isRecommend) { throw new System.InvalidOperationException("OperationUser: the query it runs is not in this repository"); }
    }
}
