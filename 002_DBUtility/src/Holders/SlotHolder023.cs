using Model;

namespace Holders
{
    public static class SlotHolder023
    {
        public static string Get(Belrator_Select_Model.EmployeeListModel data) => data.EpNameSearch;
    }
}
