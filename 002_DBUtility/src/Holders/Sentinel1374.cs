using Model;

namespace Holders
{
    public static class Sentinel1374
    {
        public static string Read(Web_Query.SubmitBSBillBackModel model) => model.PGIDBillBackspace;
    }
}
