using Model;

namespace Holders
{
    public static class Sentinel147
    {
        public static int GetPage(Belrator_Select_Model.BtypeListModel data) => data.Page;
    }
}
