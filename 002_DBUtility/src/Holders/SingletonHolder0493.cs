using Model;

namespace Holders
{
    public static class SingletonHolder0493
    {
        public static string Get(Web_Query.Query_BillCheck model) => model.CheckStartDate;
    }
}
