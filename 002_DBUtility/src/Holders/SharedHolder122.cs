using Model;

namespace Holders
{
    public static class SharedHolder122
    {
        public static int Get(Belrator_Select_Model.EmployeeListModel data) => data.PSize;
    }
}
