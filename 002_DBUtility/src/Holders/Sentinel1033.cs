using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1033
    {
        public static void Write(GetDaySaleBTypeList model, string value) => model.DateRange = value;
    }
}
