using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder0556
    {
        public static SubmitBill Create() => new SubmitBill();
    }
}
