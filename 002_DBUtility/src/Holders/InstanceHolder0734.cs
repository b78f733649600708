using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0734
    {
        public static string Get(GetDaySalePTypeList model) => model.OperationType;
    }
}
