using static Model.Web_Query;

namespace Holders
{
    public static class SingletonHolder24
    {
        public static string Get(Query_BillCheck m) => m.EDate;
    }
}
