using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0416
    {
        public static string Get(BillBodyPTypeCheckSerialObject model) => model.DepartMentID;
    }
}
