using Model;

namespace Holders
{
    public static class SingletonHolder0753
    {
        public static void Invoke(Web_Query.Query_CarLoadBtypeSummary model, string value) => model.Option8 = value;
        public static void Set(Web_Query.Query_CarLoadBtypeSummary model, string value) => model.Option8 = value;
    }
}
