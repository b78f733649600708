using Model;

namespace Holders
{
    public static class InstanceHolder0635
    {
        public static string Get(Web_Query.Query_CarLoadBtypeSummary model) => model.LodeID;

        public static string Invoke(Web_Query.Query_CarLoadBtypeSummary model) => model.LodeID;
    }
}
