using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1462
    {
        public static string Get(GetBTypeDaySaleModel model) => model.CompanyCode;
    }
}
