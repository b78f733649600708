using Model;

namespace Holders
{
    public static class CarLoadCodeReader
    {
        public static string Get(Web_Query.Query_CarLoadBtypeSummary model) => model.CarLoadCode;

        public static string Invoke(Web_Query.Query_CarLoadBtypeSummary model) => model.CarLoadCode;

        public static string Read(Web_Query.Query_CarLoadBtypeSummary model) => model.CarLoadCode;
    }
}
