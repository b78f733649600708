using Model;

namespace Holders
{
    public static class Garnet
    {
        public static string Get(Web_Query.Query_BillCheck model) => model.ImportCompany;
    }
}
