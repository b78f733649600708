using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder1372
    {
        public static void Invoke(GetBillGatherData model, string value) => model.BillType = value;
    }
}
