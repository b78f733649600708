using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1087
    {
        public static string Select(GetBTypeBusinessReportObject model) => model.ulevel;
    }
}
