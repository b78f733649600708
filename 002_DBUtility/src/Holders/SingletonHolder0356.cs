using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0356
    {
        public static void Write(GetDispatchPercentageByEmployee model, string value) => model.BackOrderType = value;
    }
}
