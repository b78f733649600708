using DBUtility.PhoneInterface;

namespace Singletons
{
    public static class SelfInstanceHolder1262
    {
        public static BasePhoneInterface Invoke(string editionName) => PhoneFactory.CreatePhone(editionName);
    }
}
