using System.Collections;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ElvaRex 5, the base of ERPV1_1_5 and ERPV3DravoZo_99_0: the ElvaRex 3 edition with the
    /// SQLite-fill steps its derived editions call.
    /// </summary>
    public class ElvaRex_5 : ElvaRex_3
    {
        public ElvaRex_5()
        {
        }

        /// <summary>The tables to fill when the caller names none: an empty list, which ElvaRex 3 reads as "every table".</summary>
        protected ArrayList GetBaseTableName()
        {
            return new ArrayList();
        }

        /// <summary>Writes <paramref name="dt"/> into table <paramref name="tableName"/> of the SQLite file.</summary>
        protected bool FillDataToSqlite(DataTable dt, string tableName, string connectstr)
        {
            return SQLiteFill.SQLiteDataFill(dt, tableName, connectstr);
        }

        /// <summary>The ElvaRex 3 fill of the basic-data tables.</summary>
        protected bool FillBasicInfoData_Sqlite(string DbName, string connectstr, string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            return base.Belrator_PriceType_BasicInfoData_FillSqlite(DbName, connectstr, typeid, EditionName, xiwamaxnumber, TN);
        }
    }
}
