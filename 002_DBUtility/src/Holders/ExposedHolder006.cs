using Model;

namespace Holders
{
    public static class ExposedHolder006
    {
        public static string Get(Web_Query.Query_BillCheck model) => model.CheckEndDate;
    }
}
