using Model;

namespace Holders
{
    public static class Sentinel108
    {
        public static void Invoke(Web_Query.Query_CarLoadBtypeSummary model, string value) => model.CarLoadCode = value;
        public static void Set(Web_Query.Query_CarLoadBtypeSummary model, string value) => model.CarLoadCode = value;
    }
}
