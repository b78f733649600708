using Model;

namespace Holders
{
    public static class InstanceHolder1323
    {
        public static int Get(Web_Query.GetDispatchBillSetDataModel model) => model.PageSize;
        public static int Read(Web_Query.GetDispatchBillSetDataModel model) => model.PageSize;
    }
}
