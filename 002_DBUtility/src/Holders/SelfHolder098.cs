using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder098
    {
        public static string Get(GetBillDateorPersonRootObject model) => model.LastDate;
        public static string Invoke(GetBillDateorPersonRootObject model) => model.LastDate;
    }
}
