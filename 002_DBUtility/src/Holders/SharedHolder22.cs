using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder22
    {
        public static string Get(GetDaySalePTypeList model) => model.ClassCode;
    }
}
