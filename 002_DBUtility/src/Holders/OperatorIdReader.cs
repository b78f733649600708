using Model;

namespace Holders
{
    public static class OperatorIdReader
    {
        public static string Read(Web_Query.GetDispatchBillSetDataModel model) => model.DispatchUserID;
    }
}
