using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder0734
    {
        public static void Assign(SendMessageXG.SendMessageDispatchModel model, string value) => model.LoginName = value;
        public static void Invoke(SendMessageXG.SendMessageDispatchModel model, string value) => model.LoginName = value;
        public static void Set(SendMessageXG.SendMessageDispatchModel model, string value) => model.LoginName = value;
    }
}
