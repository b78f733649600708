using Model;

namespace Holders
{
    public static class SharedHolder43
    {
        public static string Get(Belrator_Select_Model.EmployeeListModel data) => data.SearchCondition;
    }
}
