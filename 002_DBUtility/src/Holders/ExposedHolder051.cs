using Model;

namespace Holders
{
    public static class ExposedHolder051
    {
        public static string Get(Web_Query.GetDispatchBillSetDataModel model) => model.DispatchBillType;

        public static string Read(Web_Query.GetDispatchBillSetDataModel model) => model.DispatchBillType;
    }
}
