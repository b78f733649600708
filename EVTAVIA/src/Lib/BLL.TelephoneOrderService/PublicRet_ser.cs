using System.Data;
using EVTAVIA.Controllers;
using log4net;

namespace BLL.TelephoneOrderService
{
    /// <summary>The operation log of the query pages (log4net): who ran which query and how many rows it gave.</summary>
    public static class PublicRet_ser
    {
        private static readonly ILog log = LogManager.GetLogger("OperationLog");

        public static void CreateLog(WebUser user, string operation, DataTable result)
        {
            log.Info(string.Format("user={0} ({1}) db={2} operation={3} rows={4}", user == null ? "" : user.UserName, user == null ? "" : user.Id,
                user == null ? "" : user.DbName, operation, result == null ? 0 : result.Rows.Count));
        }
    }
}
