using Model.JsonClass;
using Newtonsoft.Json;

namespace Holders
{
    public static class ConvertManifest
    {
        public static string ConvertString(SubmitAuditMoneyBillModel model) => JsonConvert.SerializeObject(model);
    }
}
