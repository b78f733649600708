using Model.JsonClass;

namespace Holders
{
    public static class PTypeSerialThirdReader
    {
        public static string Read(BillBodyGetPTypeSerialObject model) => model.BillETypeOtherID2;
    }
}
