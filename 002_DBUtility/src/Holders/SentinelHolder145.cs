using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder145
    {
        public static string Read(GetSaleBillDispatchData model) => model.DepartmentName;
    }
}
