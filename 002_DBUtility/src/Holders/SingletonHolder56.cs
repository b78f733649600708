using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder56
    {
        public static void Set(SendMessageXG.SendMessageDispatchModel m, int value) => m.editUserOrDate = value;

        public static void Assign(SendMessageXG.SendMessageDispatchModel m, int value) => m.editUserOrDate = value;

        public static void Invoke(SendMessageXG.SendMessageDispatchModel m, int value) => m.editUserOrDate = value;
    }
}
