using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1015
    {
        public static void Assign(ReportFrmPushData model, string value) => model.StockTotal = value;
    }
}
