using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder083
    {
        public static string Read(GetDispatchPercentageByEmployee model) => model.EmployeeID;
    }
}
