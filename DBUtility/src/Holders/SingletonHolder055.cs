using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>Calls the edition's UpdatePtypeUpdateTag(DbName, typeid).</summary>
    public static class SingletonHolder055
    {
        internal static void Apply(ERPA8Top_98_3 self, string dbName, string typeId) => self.UpdatePtypeUpdateTag(dbName, typeId);
        internal static void Execute(ReportPhoneInterface self, string dbName, string typeId) => self.UpdatePtypeUpdateTag(dbName, typeId);
    }
}
