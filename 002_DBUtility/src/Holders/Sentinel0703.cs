using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0703
    {
        public static string Get(GetDaySaleBTypeList model) => model.BTypeId;
    }
}
