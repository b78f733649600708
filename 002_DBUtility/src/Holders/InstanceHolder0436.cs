using Model.OrderClassModel;

namespace Holders
{
    public static class InstanceHolder0436
    {
        public static string GetValue(KHTGetOrderOfBillBody model) => model.EmployeeID;
    }
}
