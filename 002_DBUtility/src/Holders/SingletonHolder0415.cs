using Model;

namespace Holders
{
    public static class SingletonHolder0415
    {
        public static string Get(Belrator_Select_Model.StockListModel data) => data.StockNameSearch;
    }
}
