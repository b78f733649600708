using System.ComponentModel;

namespace EVTAVIA.Controllers
{
    public static class WebLogType
    {
        /// <summary>The messages of the no-dispatch page: the short texts their names say.</summary>
        public enum Msg
        {
            [Description("无需调度")]
            NoNeedDispatch,
            [Description("提交单据成功")]
            NoNeedDispatchSubmitSuccess,
            [Description("失败")]
            Fail
        }
    }
}
