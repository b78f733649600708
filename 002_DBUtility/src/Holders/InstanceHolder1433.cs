using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder1433
    {
        public static SendMessageXG.SendMessageDispatchModel Create() => new SendMessageXG.SendMessageDispatchModel();
        public static SendMessageXG.SendMessageDispatchModel Invoke() => new SendMessageXG.SendMessageDispatchModel();
    }
}
