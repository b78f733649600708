using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1324
    {
        public static string Read(GetDispatchPercentageByEmployee m) => m.OrderNo;
    }
}
