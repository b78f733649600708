using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SharedHolder097
    {
        public static void Assign(SendMessageXG.SendMessageDispatchModel model, int value) => model.carBillOrOther = value;
        public static void Invoke(SendMessageXG.SendMessageDispatchModel model, int value) => model.carBillOrOther = value;
        public static void Set(SendMessageXG.SendMessageDispatchModel model, int value) => model.carBillOrOther = value;
    }
}
