using Model.JsonClass;

namespace Holders
{
    public static class Relay
    {
        public static void Set(GetProcurementDetailObject back, string value) => back.CreatorID = value;
    }
}
