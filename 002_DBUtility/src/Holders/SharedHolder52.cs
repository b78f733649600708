using Model;

namespace Holders
{
    public static class SharedHolder52
    {
        public static void Invoke(Web_Query.Query_CarLoadBtypeSummary model, string value) => model.LodeID = value;
        public static void Set(Web_Query.Query_CarLoadBtypeSummary model, string value) => model.LodeID = value;
    }
}
