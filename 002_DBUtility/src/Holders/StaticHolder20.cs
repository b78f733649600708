using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder20
    {
        public static string Get(BillBodyPTypeCheckSerialObject m) => m.IsReEmsNameID;
    }
}
