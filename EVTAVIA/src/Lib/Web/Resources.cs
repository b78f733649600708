namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The console's global resources (Resources.X, Resources.Resource.X, Resources.Lang.X). The
    /// messages whose names say them are those short texts; the SQL, codes and the others this
    /// repository does not hold: reading one fails with an exception that names it. In the
    /// controllers' namespace this class is found before the web service's namespace Resources.
    /// </summary>
    public class Resources
    {
        /// <summary>The copyright resources of a user (licence-authorisation pages).</summary>
        public Resources(string userLoginId)
        {
            UserLoginId = userLoginId;
        }

        public string UserLoginId { get; private set; }

        /// <summary>Saving a resource's authorisation: the statement is not in this repository.</summary>
        public int SaveUploadCopyRights(string id, string state, string userLoginId)
        {
            throw Lacking.Of("Resources.SaveUploadCopyRights");
        }

        /// <summary>Issuing a resource: the statement is not in this repository.</summary>
        public int ResourcesTOIssued(string id, string state, string userLoginId)
        {
            throw Lacking.Of("Resources.ResourcesTOIssued");
        }

        public static string CanNotOperate { get { return "不能操作"; } }
        public static string E_ResultEmptyMsg { get { return "没有数据"; } }
        public static string E_ResultExecFailed { get { return "执行失败"; } }
        public static string E_ResultExecSuccess { get { return "执行成功"; } }
        public static string E_ResultQuerySuccessMsg { get { return "查询成功"; } }
        public static string SessionRightsGroupID { get { return NotHeld<string>("Resources.SessionRightsGroupID"); } }

        public static class Resource
        {
            public static string BILLIDEQUEL { get { return NotHeld<string>("Resources.Resource.BILLIDEQUEL"); } }
            public static string BILLIDISNULL { get { return "单号为空"; } }
            public static string BILLIDPREFIX { get { return NotHeld<string>("Resources.Resource.BILLIDPREFIX"); } }
            public static string CARGASPLOADTYPE { get { return NotHeld<string>("Resources.Resource.CARGASPLOADTYPE"); } }
            public static string DISPATCHGRASPREMARK { get { return NotHeld<string>("Resources.Resource.DISPATCHGRASPREMARK"); } }
            public static string GRASPTYPE { get { return NotHeld<string>("Resources.Resource.GRASPTYPE"); } }
            public static string NOWAITGRASPRECORD { get { return NotHeld<string>("Resources.Resource.NOWAITGRASPRECORD"); } }
            public static string QueryCurrentCarLoadBillIndex { get { return NotHeld<string>("Resources.Resource.QueryCurrentCarLoadBillIndex"); } }
            public static string QuerySingleCarLoadBillIndex { get { return NotHeld<string>("Resources.Resource.QuerySingleCarLoadBillIndex"); } }
            public static string QueryWaitGraspCountByBillID { get { return NotHeld<string>("Resources.Resource.QueryWaitGraspCountByBillID"); } }
            public static string QueryWaitGraspPersonByBillID { get { return NotHeld<string>("Resources.Resource.QueryWaitGraspPersonByBillID"); } }
            public static string REFRESHSUCCESS { get { return "刷新成功"; } }
            public static string TheBillPartFormBefore { get { return NotHeld<string>("Resources.Resource.TheBillPartFormBefore"); } }
        }

        public static class Lang
        {
            public static string 登录超时 { get { return "登录超时"; } }
            public static string 登陆超时请重新登陆 { get { return "登陆超时，请重新登陆"; } }
        }

        private static T NotHeld<T>(string name)
        {
            return EVTAVIA.Controllers.Resource.NotHeld<T>(name);
        }
    }
}
