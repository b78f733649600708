using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1112
    {
        public static string Read(GetSaleBillDispatchData model) => model.Completed;
    }
}
