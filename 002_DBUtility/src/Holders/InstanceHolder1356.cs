using Model;

namespace Holders
{
    public static class InstanceHolder1356
    {
        public static string[] Get(Web_Query.GetDispatchBillSetDataModel model) => model.BtypeID;
        public static string[] Read(Web_Query.GetDispatchBillSetDataModel model) => model.BtypeID;
    }
}
