using DBUtility;
using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0762
    {
        public static void Assign(GetStockReportRootObject model, string value) => model.DbName = value;
        public static void Set(DispatchWriteGraspBillModel model, string value) => model.ConfigSettings = value;
    }
}
