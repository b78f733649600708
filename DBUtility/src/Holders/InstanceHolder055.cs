using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder055
    {
        public static string Get(GetDaySaleBTypeList model) => model.DateRange;
    }
}
