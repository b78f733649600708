using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder1208
    {
        public static void Set(SendMessageXG.SendMessageDispatchModel model, int value) => model.state = value;
        public static void Invoke(SendMessageXG.SendMessageDispatchModel model, int value) => model.state = value;
        public static void Assign(SendMessageXG.SendMessageDispatchModel model, int value) => model.state = value;
    }
}
