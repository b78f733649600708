using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder064
    {
        public static string Get(GetBTypeAPARTotalObject m) => m.StationValue;
    }
}
