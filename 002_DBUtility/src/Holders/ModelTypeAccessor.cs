using Model.JsonClass;

namespace Holders
{
    public static class ModelTypeAccessor
    {
        public static string Get(GetStatsBoardOfBuyReportObject model) => model.ProcType;
        public static string GetProcType(GetStatsBoardOfBuyReportObject model) => model.ProcType;
    }
}
