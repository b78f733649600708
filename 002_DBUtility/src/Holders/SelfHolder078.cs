using Model;

namespace Holders
{
    public static class SelfHolder078
    {
        public static int Get(Belrator_Select_Model.EmployeeListModel data) => data.PIndex;
    }
}
