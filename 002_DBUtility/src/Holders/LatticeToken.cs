using Model.JsonClass;

namespace Holders
{
    public static class LatticeToken
    {
        public static string Get(GetProcurementDetailObject back) => back.useID;
    }
}
