using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder091
    {
        public static string Invoke(GetBTypeWaitBillGatherListModel model) => model.QueryType;
    }
}
