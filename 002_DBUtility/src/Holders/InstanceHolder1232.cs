using Model;

namespace Holders
{
    public static class InstanceHolder1232
    {
        public static int Get(Web_Query.GetDispatchBillSetDataModel model) => model.DistributionState;
        public static int Read(Web_Query.GetDispatchBillSetDataModel model) => model.DistributionState;
    }
}
