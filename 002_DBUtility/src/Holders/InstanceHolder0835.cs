using Model;

namespace Holders
{
    public static class InstanceHolder0835
    {
        public static string Get(Web_Query.GetDispatchBillSetDataModel model) => model.BillCode;

        public static string Read(Web_Query.GetDispatchBillSetDataModel model) => model.BillCode;
    }
}
