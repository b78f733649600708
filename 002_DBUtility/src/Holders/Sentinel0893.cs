using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0893
    {
        public static string Get(GetDaySalePTypeList model) => model.ParentCode;
    }
}
