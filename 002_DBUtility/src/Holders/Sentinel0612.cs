using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel0612
    {
        public static void Assign(SendMessageXG.SendMessageDispatchModel model, string value) => model.EditionName = value;
        public static void Invoke(SendMessageXG.SendMessageDispatchModel model, string value) => model.EditionName = value;
        public static void Set(SendMessageXG.SendMessageDispatchModel model, string value) => model.EditionName = value;
    }
}
