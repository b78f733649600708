using Model;

namespace Holders
{
    public static class BtypeModelNameReader
    {
        public static string Read(Belrator_Select_Model.BtypeListModel data) => data.SCMType;
    }
}
