using Model;

namespace Holders
{
    public static class InstanceHolder002
    {
        public static string Get(Web_Query.Query_BillCheck model) => model.EndCountry;
    }
}
