using Model;

namespace Holders
{
    public static class Sentinel055
    {
        public static string Get(Web_Query.GetDispatchBillSetDataModel model) => model.DispatchDate_End;
        public static string Read(Web_Query.GetDispatchBillSetDataModel model) => model.DispatchDate_End;
    }
}
