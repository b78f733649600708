using Model;

namespace Holders
{
    public static class Sentinel34
    {
        public static int Get(Belrator_Select_Model.StockListModel data) => data.PIndex;
    }
}
