/*
 * Fixed save-success and save-failure texts in Chinese, returned unchanged on every read.
 */
namespace EVTAVIA.Controllers
{
    public static class StaticResource
    {
        public static string SaveSuccessContext { get { return "保存成功"; } }

        public static string SaveFailureContext { get { return "保存失败"; } }
    }
}
