using DBUtility.PhoneInterface;

namespace Holders
{
    public static class HazelMarker
    {
        public static string Invoke(BasePhoneInterface owner, string dbName) => WebDependentAssemblyAccess.getTableIDCondition_KHT(owner, dbName);

        public static string Resolve(BasePhoneInterface owner, string dbName) => WebDependentAssemblyAccess.getTableIDCondition_KHT(owner, dbName);
    }
}
