using Model.JsonClass;

namespace Holders
{
    public static class Sentinel098
    {
        public static string GetParameters(GetDispatchBillDetailObject model) => model.CheckCode;
    }
}
