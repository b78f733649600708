using Model;

namespace Holders
{
    public static class InstanceHolder1345
    {
        public static string Read(Web_Query.SubmitBSBillBackModel model) => model.ReceNO;
    }
}
