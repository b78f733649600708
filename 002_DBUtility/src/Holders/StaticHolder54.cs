using DBUtility.PhoneInterface;

namespace Holders
{
    public static class StaticHolder54
    {
        public static void Set(SendMessageXG.SendMessageDispatchModel m, string value) => m.ZTCode = value;

        public static void Assign(SendMessageXG.SendMessageDispatchModel m, string value) => m.ZTCode = value;

        public static void Invoke(SendMessageXG.SendMessageDispatchModel m, string value) => m.ZTCode = value;
    }
}
