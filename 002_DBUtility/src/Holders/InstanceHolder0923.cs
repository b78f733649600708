using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0923
    {
        public static string Read(BillBodyGetPTypeSerialObject model) => model.PTypeID;
    }
}
