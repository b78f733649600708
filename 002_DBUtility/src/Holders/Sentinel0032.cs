using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0032
    {
        public static string Get(BillBodyPTypeCheckSerialObject model) => model.IsSum;
    }
}
