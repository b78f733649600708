/*
 * Builds and runs select and update statements on the system data-type table of one named
 * database. A caller starts from CreateAutoCompilerSql, chains Where and Set calls that collect
 * into the instance's lists, then calls GetDataTable or GetUpdate. Both read the same conditions,
 * so one builder can select and then update the same rows. Values go in as parameters, while
 * conditions go in as raw SQL text.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Reads and updates the system data types (Belrator_Constant.TableName_SysDataTypeClass) on a
    /// database: CreateAutoCompilerSql(db).Where(condition).Set(column, value).GetUpdate().
    /// </summary>
    public class SysDataTypeClassBLL
    {
        private readonly string dbName;
        private readonly List<string> conditions = new List<string>();
        private readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

        private SysDataTypeClassBLL(string dbName)
        {
            this.dbName = dbName;
        }

        public static SysDataTypeClassBLL CreateAutoCompilerSql(string dbName)
        {
            return new SysDataTypeClassBLL(dbName);
        }

        /// <summary>Adds a condition (SQL text the caller has checked).</summary>
        public SysDataTypeClassBLL Where(string condition)
        {
            conditions.Add(condition);
            return this;
        }

        /// <summary>The column gets the value (as a parameter) in GetUpdate.</summary>
        public SysDataTypeClassBLL Set(string column, string value)
        {
            values.Add(new KeyValuePair<string, string>(column, value));
            return this;
        }

        public DataTable GetDataTable()
        {
            return DbHelperSQL.Query(PubConstant.GetConnectionString(dbName), "select * from " + Belrator_Constant.TableName_SysDataTypeClass + WhereText()).Tables[0];
        }

        public int GetUpdate()
        {
            // Each value gets a numbered parameter: Set("Name","A").Set("Flag","1") gives
            // "Name=@v0,Flag=@v1", with @v0 = 'A' and @v1 = '1'; a null value is sent as "".
            string set = string.Join(",", values.Select((v, i) => v.Key + "=@v" + i));
            SqlParameter[] parameters = values.Select((v, i) => new SqlParameter("@v" + i, v.Value ?? "")).ToArray();
            return DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(dbName), "update " + Belrator_Constant.TableName_SysDataTypeClass + " set " + set + WhereText(), parameters);
        }

        private string WhereText()
        {
            // Where("a=1").Where("b=2") gives " where a=1 and b=2"; with no conditions the
            // statement covers every row of the table.
            return conditions.Count == 0 ? "" : " where " + string.Join(" and ", conditions);
        }
    }
}
