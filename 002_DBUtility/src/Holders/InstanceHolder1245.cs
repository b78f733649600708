using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1245
    {
        public static string Get(BillBodyPTypeCheckSerialObject model) => model.TranType;
    }
}
