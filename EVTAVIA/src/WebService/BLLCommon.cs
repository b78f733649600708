using Newtonsoft.Json;

namespace EVTAVIA
{
    /// <summary>The failure replies of the audit, sign-in and tracking methods.</summary>
    public static class BLLCommon
    {
        public static string GetFailText(BelratorCode code)
        {
            return JsonConvert.SerializeObject(new { State = "false", Code = (int)code, Message = code.ToString() });
        }
    }

    /// <summary>Why a request of the audit, sign-in and tracking methods failed.</summary>
    public enum BelratorCode
    {
        权限验证失败 = 1,
    }
}
