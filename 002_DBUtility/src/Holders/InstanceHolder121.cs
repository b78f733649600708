using Model;

namespace Holders
{
    public static class InstanceHolder121
    {
        public static string GetFrom(Belrator_Select_Model.BtypeListModel data) => data.MayOperationAfter;
    }
}
