using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder062
    {
        public static string Get(BillBodyPTypeCheckSerialObject m) => m.PTypeID;
    }
}
