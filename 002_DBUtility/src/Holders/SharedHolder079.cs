using Model;

namespace Holders
{
    public static class SharedHolder079
    {
        public static void Set(Belrator_XGPushModel model, string value) => model.ReceiverID = value;
        public static void SetReceiverID(Belrator_XGPushModel model, string value) => model.ReceiverID = value;
    }
}
