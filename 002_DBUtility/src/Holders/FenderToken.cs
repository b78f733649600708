using Model.JsonClass;

namespace Holders
{
    public static class FenderToken
    {
        public static void Assign(GetStockReportRootObject model, string value) => model.LoginID = value;
    }
}
