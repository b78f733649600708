using Model;

namespace Holders
{
    public static class InstanceHolder0192
    {
        public static string Get(Web_Query.Query_BillCheck model) => model.KeyWord;
    }
}
