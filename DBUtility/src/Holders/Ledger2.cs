using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Ledger2
    {
        internal static string Compose(ERPA8Top_98_3 self, string typeflag, string dbName) => self.GetSaleItemIDAndName(typeflag, dbName);
    }
}
