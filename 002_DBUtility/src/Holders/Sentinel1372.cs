using Model;

namespace Holders
{
    public static class Sentinel1372
    {
        public static string Read(Web_Query.SubmitBSBillBackModel model) => model.ConfigSettings;
    }
}
