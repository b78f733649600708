using Model;

namespace Holders
{
    public static class SelfHolder131
    {
        public static string Get(Web_Query.Query_BillCheck model) => model.BillType;
    }
}
