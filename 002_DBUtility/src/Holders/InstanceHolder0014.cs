using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0014
    {
        public static string Get(GetDaySalePTypeList model) => model.PType_TypeGUID;
    }
}
