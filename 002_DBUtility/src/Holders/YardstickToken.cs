using Model;

namespace Holders
{
    public static class YardstickToken
    {
        public static string GetValue(Belrator_Select_Model.BtypeListModel data) => data.id;
    }
}
