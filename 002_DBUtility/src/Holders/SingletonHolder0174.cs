using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0174
    {
        public static string Read(BTypeBrandYSArApTotalDetail model) => model.CompanyCode;
    }
}
