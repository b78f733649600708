using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0127
    {
        public static string Read(GetDispatchPercentageByEmployee model) => model.IsRetail;
    }
}
