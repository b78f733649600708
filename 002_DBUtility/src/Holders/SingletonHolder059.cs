using Model;

namespace Holders
{
    public static class SingletonHolder059
    {
        public static int GetLevel(Belrator_Select_Model.BtypeListModel data) => data.PType;
    }
}
