using Model;

namespace Holders
{
    public static class ApprovalFlagReader
    {
        public static string Read(Web_Query.GetDispatchBillSetDataModel model) => model.OverdueDay;
    }
}
