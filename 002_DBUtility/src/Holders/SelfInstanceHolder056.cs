using Model;

namespace Holders
{
    public static class SelfInstanceHolder056
    {
        public static string Get(Belrator_Select_Model.StockListModel data) => data.ApproveType;
    }
}
