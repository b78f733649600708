using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The main table of a phone download package, as the package's helper reads it. The query is not in this repository: it fails, naming itself.</summary>
    internal static class DBTablePackageDAL
    {
        public static DataTable QueryDataTableAxtOne(object packageHelper, string dbName, string editionName)
        {
            throw NotInRepository.Rule("DBTablePackageDAL.QueryDataTableAxtOne(" + (packageHelper == null ? "" : packageHelper.GetType().Name) + ")");
        }
    }
}
