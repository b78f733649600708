using Model.JsonClass;

namespace Holders
{
    public static class Sentinel68
    {
        public static string Read(GetSaleBillDispatchData model) => model.MinMaxType;
    }
}
