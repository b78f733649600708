using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1226
    {
        public static string Read(GetDispatchPercentageByEmployee model) => model.BackOrderType;
    }
}
