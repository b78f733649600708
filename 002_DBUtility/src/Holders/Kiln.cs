using Model;

namespace Holders
{
    public static class Kiln
    {
        public static string[] Get(Web_Query.GetDispatchBillSetDataModel model) => model.KtypeID;
        public static string[] Read(Web_Query.GetDispatchBillSetDataModel model) => model.KtypeID;
    }
}
