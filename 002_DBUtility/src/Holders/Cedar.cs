using Model.JsonClass;

namespace Holders
{
    public static class Cedar
    {
        public static string Get(BillBodyPTypeCheckSerialObject model) => model.UserID;
    }
}
