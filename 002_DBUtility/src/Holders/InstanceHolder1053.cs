using Model;

namespace Holders
{
    public static class InstanceHolder1053
    {
        public static string Get(Web_Query.Query_BillCheck model) => model.companyName;
    }
}
