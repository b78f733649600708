using Model;

namespace Holders
{
    public static class InstanceHolder0804
    {
        public static string[] Get(Web_Query.GetDispatchBillSetDataModel model) => model.EtypeID;

        public static string[] Read(Web_Query.GetDispatchBillSetDataModel model) => model.EtypeID;
    }
}
