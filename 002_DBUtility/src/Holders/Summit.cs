using Model.JsonClass;

namespace Holders
{
    public static class Summit
    {
        public static string Invoke(GetBTypeWaitBillGatherListModel m) => m.SearchKey;
    }
}
