/*
 * Reads a dispatch record by bill ID and type, looks up a related row, and writes up to five
 * configured fields on the bill's table in one SQL batch. GetDispatchFieldSql looks up which field
 * is configured for the bill type under a given condition. If a field is configured, it returns a
 * statement that writes to it; if not, it returns null and that write is skipped. All queries and
 * the final batch use the connection resolved from DBName.
 */
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 专用T40
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 设置调度的运单字段
        /// </summary>
        /// <param name="billID">调度的ID</param>
        /// <param name="billType">调度的类型</param>
        public override void SetDispatchField(string billID, string billType, string carLoadBillID, string DBName)
        {
            // Both values are put straight into SQL text, so each goes through EscapeSqlLiteral
            // before formatting.
            billID = EscapeSqlLiteral(billID);
            billType = EscapeSqlLiteral(billType);
            string sql = string.Format(StringResources.GetString(1023373), billID, billType);
            DataTable dt = Helper.GetDataTable(PubConstant.GetConnectionString(DBName), sql);

            // queryF joins two columns of the first row with resource text; it stays empty when no
            // row is found.
            string queryF = "";
            if (dt.Rows.Count > 0)
            {
                queryF = dt.Rows[0][StringResources.GetString(119743)] + StringResources.GetString(1023329)
                    + dt.Rows[0][StringResources.GetString(1023334)].ToString() + StringResources.GetString(1024113);
            }

            // Without a matching dispatch row the method returns without writing anything.
            if (dt.Rows.Count == 0) return;
            // The second lookup is keyed by a column of the first row, and dt is reused so its
            // first row supplies the four dispatch values.
            sql = string.Format(StringResources.GetString(1024116), dt.Rows[0][StringResources.GetString(1025018)].ToString());
            dt = Helper.GetDataTable(PubConstant.GetConnectionString(DBName), sql);

            string dispatchValue1 = dt.Rows[0][StringResources.GetString(1021591)].ToString();
            string dispatchValue2 = dt.Rows[0][StringResources.GetString(1021630)].ToString();
            string dispatchValue3 = dt.Rows[0][StringResources.GetString(1021645)].ToString();
            string dispatchValue4 = dt.Rows[0][StringResources.GetString(358857)].ToString();
            // The bill's table name is resolved once and passed to every generated statement.
            string tableName = Billtype.GetBillTypeName(DBName, billType);

            // A non-null first result replaces sql, which still holds the lookup text; later
            // results are appended, so statements run in this order.
            string fieldUpdate = GetDispatchFieldSql(DBName, billType, StringResources.GetString(1025201), StringResources.GetString(1025268), billID, tableName, dispatchValue1);
            if (fieldUpdate != null)
            {
                sql = fieldUpdate;
            }

            fieldUpdate = GetDispatchFieldSql(DBName, billType, StringResources.GetString(1025544), StringResources.GetString(1025268), billID, tableName, dispatchValue2);
            if (fieldUpdate != null)
            {
                sql += fieldUpdate;
            }

            fieldUpdate = GetDispatchFieldSql(DBName, billType, StringResources.GetString(1025605), StringResources.GetString(1025268), billID, tableName, dispatchValue3);
            if (fieldUpdate != null)
            {
                sql += fieldUpdate;
            }

            // This write uses a different tail fragment and takes queryF rather than a looked-up
            // value.
            fieldUpdate = GetDispatchFieldSql(DBName, billType, StringResources.GetString(1025668), StringResources.GetString(1025739), billID, tableName, queryF);
            if (fieldUpdate != null)
            {
                sql += fieldUpdate;
            }

            fieldUpdate = GetDispatchFieldSql(DBName, billType, StringResources.GetString(1026025), StringResources.GetString(1025268), billID, tableName, dispatchValue4);
            if (fieldUpdate != null)
            {
                sql += fieldUpdate;
            }

            // Every collected statement goes to the database in a single ExecuteNonQuery call.
            Helper.ExecuteNonQuery(PubConstant.GetConnectionString(DBName), sql);
        }

        /// <summary>
        /// 按运单类型取配置的字段，生成写入该字段的语句；未配置时返回null
        /// </summary>
        private static string GetDispatchFieldSql(string DBName, string billType, string fieldCondition, string tail, string billID, string tableName, string value)
        {
            // billType arrives already escaped by SetDispatchField and is concatenated between
            // fixed fragments.
            string fieldSql = StringResources.GetString(1025045) + billType + fieldCondition;
            DataTable dt = Helper.GetDataTable(PubConstant.GetConnectionString(DBName), fieldSql);
            if (dt.Rows.Count > 0)
            {
                string fieldName = dt.Rows[0][StringResources.GetString(1021670)].ToString();
                if (!string.IsNullOrEmpty(fieldName))
                {
                    // The field name appears three times in the format, once between each pair of
                    // fixed fragments.
                    string format = StringResources.GetString(1021868) + fieldName
                        + StringResources.GetString(1022404) + fieldName
                        + StringResources.GetString(1022982) + fieldName
                        + tail;
                    // string.Format fills argument indexes 0, 1 and 2 with billID, tableName and
                    // value.
                    return string.Format(format, billID, tableName, value);
                }
            }
            // Null means no config row or an empty field name; the caller skips it.
            return null;
        }
    }
}
