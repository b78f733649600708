using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder099
    {
        public static string Get(GetProcurementDetailObject back) => back.CreatorID;
    }
}
