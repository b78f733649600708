using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0922
    {
        public static void Set(SendMessageXG.SendMessageDispatchModel model, int value) => model.isEtypeOrMore = value;

        public static void Assign(SendMessageXG.SendMessageDispatchModel model, int value) => model.isEtypeOrMore = value;

        public static void Invoke(SendMessageXG.SendMessageDispatchModel model, int value) => model.isEtypeOrMore = value;
    }
}
