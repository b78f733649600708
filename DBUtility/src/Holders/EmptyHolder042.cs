using DBUtility.PhoneInterface;

namespace Holders
{
    public static class EmptyHolder042
    {
        public static void Invoke(BasePhoneInterface owner, string dbName, ref string first, ref string second) => owner.getBtypePriceTrackConfig(dbName, ref first, ref second);
    }
}
