using Model;

namespace Holders
{
    public static class SingletonHolder0596
    {
        public static int Get(Belrator_Select_Model.StockListModel data) => data.PSize;
    }
}
