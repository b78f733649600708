using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder051
    {
        public static string Read(GetBTypeAPARTotalObject model) => model.BillType;
        public static string Get(GetBTypeAPARTotalObject model) => model.BillType;
    }
}
