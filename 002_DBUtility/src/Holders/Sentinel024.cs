using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel024
    {
        public static SendMessageXG Create() => new SendMessageXG();
        public static SendMessageXG Invoke() => new SendMessageXG();
    }
}
