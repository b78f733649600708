using Model;

namespace Holders
{
    public static class SentinelHolder106
    {
        public static string Get(Belrator_Select_Model.StockListModel data) => data.SearchCondition;
    }
}
