using Model;

namespace Holders
{
    public static class SingletonHolder0882
    {
        public static int GetPageSize(Belrator_Select_Model.BtypeListModel data) => data.PageSize;
    }
}
