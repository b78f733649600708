using Model.JsonClass;

namespace Holders
{
    public static class Tapestry
    {
        public static string Read(GetSaleBillDispatchData m) => m.Uncontrolled;
    }
}
