using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder0312
    {
        public static string Build(BasePhoneInterface self, string dbName, string asTable, string billType, string userField, string userFieldName) => self.GetTableColumWhere(dbName, asTable, billType, userField, userFieldName);
    }
}
