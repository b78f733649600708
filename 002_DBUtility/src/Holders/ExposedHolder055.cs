using Model;

namespace Holders
{
    public static class ExposedHolder055
    {
        public static string Read(Web_Query.SubmitBSBillBackModel model) => model.Customer;
    }
}
