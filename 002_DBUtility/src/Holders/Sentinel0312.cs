using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0312
    {
        public static string Get(BillBodyPTypeCheckSerialObject model) => model.BillNo;
    }
}
