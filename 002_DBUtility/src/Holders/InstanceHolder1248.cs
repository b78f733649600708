using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder1248
    {
        public static void Set(SendMessageXG.SendMessageDispatchModel model, string value) => model.DBName = value;
        public static void Invoke(SendMessageXG.SendMessageDispatchModel model, string value) => model.DBName = value;
        public static void Assign(SendMessageXG.SendMessageDispatchModel model, string value) => model.DBName = value;
    }
}
