using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1093
    {
        public static string Read(GetDispatchPercentageByEmployee model) => model.StartTime;
    }
}
