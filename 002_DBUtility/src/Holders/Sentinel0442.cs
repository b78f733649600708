using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0442
    {
        public static string Get(GetStatsBoardOfETypeVistReportObject model) => model.ETypeID;
        public static string GetValue(GetStatsBoardOfETypeVistReportObject model) => model.ETypeID;
    }
}
