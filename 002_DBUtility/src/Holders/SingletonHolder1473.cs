using static Model.Web_Query;

namespace Holders
{
    public static class SingletonHolder1473
    {
        public static string Read(SubmitBSBillBackModel m) => m.Data;
    }
}
