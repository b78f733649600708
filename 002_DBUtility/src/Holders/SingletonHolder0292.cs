using Model;

namespace Holders
{
    public static class SingletonHolder0292
    {
        public static string Get(Belrator_Select_Model.EmployeeListModel data) => data.ApproveType;
    }
}
