using Model;

namespace Holders
{
    public static class SingletonHolder0696
    {
        public static string Get(Web_Query.Query_BillCheck model) => model.BDate;
    }
}
