using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder018
    {
        public static string Get(GetStatsBoardOfBuyReportObject model) => model.ProcType;
        public static string GetParameter(GetStatsBoardOfBuyReportObject model) => model.ProcType;
        public static string GetText(GetStatsBoardOfBuyReportObject model) => model.ProcType;
        public static string GetValue(GetStatsBoardOfBuyReportObject model) => model.ProcType;
        public static string Read(GetStatsBoardOfBuyReportObject model) => model.ProcType;
    }
}
