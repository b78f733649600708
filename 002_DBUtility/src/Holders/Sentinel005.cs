using Model.JsonClass;

namespace Holders
{
    public static class Sentinel005
    {
        public static string Get(GetDaySalePTypeList model) => model.PType_TypeGUID;
    }
}
