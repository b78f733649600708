using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder38
    {
        public static string Get(SendMessageOpenBill model) => model.SubSystem;
    }
}
