/*
 * Builds a filter from a bill id and a bill type id, splices it into a stored SQL template and
 * returns the first result table from the named database. When either id is missing it returns an
 * empty table without querying.
 */
using Model.JsonClass;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Holders;


namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override DataTable GetBillFileList(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID)
        {
            DataTable newTable = new DataTable();
            string sqlWhere = string.Empty;
            
            // Both ids are required. A null or empty one leads to the early return of a table with
            // no columns.
            if (!string.IsNullOrEmpty(BillID) && !string.IsNullOrEmpty(BillTypeID))
            {
                string[] strArray = new string[6];
                strArray[0] = sqlWhere;
                strArray[1] = StringResources.GetString(8320051);
                // Doubling single quotes keeps a value inside its quoted literal, so O'Neil is
                // written as O''Neil.
                strArray[2] = BillID.Replace("'", "''");
                strArray[3] = StringResources.GetString(8320076);
                strArray[4] = BillTypeID.Replace("'", "''");
                strArray[5] = StringResources.GetString(18361);
                sqlWhere = string.Concat(strArray);
            }
            else
            {
                return newTable;
            }

            // The finished filter fills the template's {0} slot.
            string sql = string.Format(StringResources.GetString(8320113), sqlWhere);

            newTable = SqlHelper.Query(DataConvertFactory.GetDataConvert().GetConnectionString(DbName), sql).Tables[0];
            return newTable;
        }
    }
}
