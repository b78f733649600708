using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0216
    {
        public static string GetValue(BasePhoneInterface owner, string dbName, string typeName) => owner.IsGetSysDataValues(dbName, typeName);

        public static string Resolve(BasePhoneInterface owner, string dbName, string typeName) => owner.IsGetSysDataValues(dbName, typeName);

        public static string Lookup(BasePhoneInterface owner, string dbName, string typeName) => owner.IsGetSysDataValues(dbName, typeName);

        public static string Invoke(BasePhoneInterface owner, string dbName, string typeName) => owner.IsGetSysDataValues(dbName, typeName);
    }
}
