using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder88
    {
        public static string Read(GetSaleBillDispatchData m) => m.Executing;
    }
}
