using Model.JsonClass;

namespace Holders
{
    public static class MeadowToken
    {
        public static string Read(BTypeBrandYSArApTotalDetail model) => model.BillType;
        public static string GetValue(BTypeBrandYSArApTotalDetail model) => model.BillType;
    }
}
