using Model;

namespace Holders
{
    public static class ProtectedSelfHolder098
    {
        public static int Read(Web_Query.GetDispatchBillSetDataModel model) => model.DispathState;
        public static int Get(Web_Query.GetDispatchBillSetDataModel model) => model.DispathState;
    }
}
