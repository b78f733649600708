using Model.JsonClass;

namespace Holders
{
    public static class Tariff
    {
        public static string Read(GetATypeTotalDetailReportRootObject m) => m.cfdm;
    }
}
