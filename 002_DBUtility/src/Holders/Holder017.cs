using Model;

namespace Holders
{
    public static class Holder017
    {
        public static string Read(Web_Query.SubmitBSBillBackModel model) => model.BillBackspace;
    }
}
