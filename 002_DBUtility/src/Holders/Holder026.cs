using Model.JsonClass;

namespace Holders
{
    public static class Holder026
    {
        public static string GetCondition(GetWorkBenchBTypeColligateDataObject m) => m.queryDate;
        public static string Read(GetWorkBenchBTypeColligateDataObject m) => m.queryDate;
    }
}
