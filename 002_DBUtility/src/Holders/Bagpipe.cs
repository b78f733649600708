using Model;

namespace Holders
{
    public static class Bagpipe
    {
        public static string Get(Web_Query.Query_BillCheck model) => model.Goal;
    }
}
