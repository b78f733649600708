namespace EVTAVIA.Controllers
{
    /// <summary>The console's menu ids: they are not in this repository.</summary>
    public static class ConstCommand
    {
        public static class MemuId
        {
            public static string SysM_SysManage { get { throw Lacking.Of("ConstCommand.MemuId.SysM_SysManage"); } }
        }
    }
}
