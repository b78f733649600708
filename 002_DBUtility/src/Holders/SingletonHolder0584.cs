using Model;

namespace Holders
{
    public static class SingletonHolder0584
    {
        public static string Get(Belrator_XGPushModel model) => model.ReceiverID;

        public static string GetReceiverID(Belrator_XGPushModel model) => model.ReceiverID;
    }
}
