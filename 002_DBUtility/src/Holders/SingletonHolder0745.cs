using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0745
    {
        public static string Get(GetDispatchBillStatusListModel model) => model.IsSearch;
        public static string Invoke(GetDispatchBillStatusListModel model) => model.IsSearch;
    }
}
