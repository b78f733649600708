/*
 * Two fixed Chinese texts, "success" and "update failed", typed as object.
 */
namespace EVTAVIA.Controllers
{
    public static class GlobalString
    {
        public static object Success { get { return "成功"; } }

        public static object UpdateFail { get { return "更新失败"; } }
    }
}
