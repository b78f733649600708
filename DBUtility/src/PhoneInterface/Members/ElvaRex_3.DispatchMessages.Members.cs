using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3
    {
        // The WLT data objects the dispatch and report code of ElvaRex_3.DispatchMessages.cs calls.
        private readonly WltBll bllUser = new WltBll();
        private readonly WltBll bllDispatchUserGetBill = new WltBll();
        private readonly WltBll bllEnterpriseIM = new WltBll();
        private readonly WltBll bllKuCun = new WltBll();
        private readonly WltBll bllBType = new WltBll();
        private readonly WltBll bllSendMessageXG = new WltBll();

        /// <summary>The shop selector of a user's report, as JSON (how it is built is not in this repository).</summary>
        private string GetSelectorShopString(string eid, string etypeId)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetSelectorShopString");
        }
    }

    public abstract partial class BasePhoneInterface
    {
        /// <summary>A one-row reply table: its result code and its data (JSON text).</summary>
        public static DataTable CreateResult(string code, string data)
        {
            DataTable table = new DataTable();
            table.Columns.Add(HanderNameDefine.ResultCode, typeof(string));
            table.Columns.Add(HanderNameDefine.ResultData, typeof(string));
            table.Rows.Add(code, data);
            return table;
        }
    }

    /// <summary>
    /// The WLT data objects (users, dispatch bills, IM, stock, customers, push messages) that
    /// ElvaRex_3's dispatch and report code calls: queries on the WLT databases.
    /// </summary>
    internal class WltBll
    {
        /// <summary>The name of the WLT instant-messaging database (its SQL names it IMData).</summary>
        public string GetIMDBName()
        {
            return "IMData";
        }

        /// <summary>The customer name the WLT bills use for "no customer" (not in this repository).</summary>
        public string DefaultBTypeValue
        {
            get { return NotInRepository.Text("WltBll.DefaultBTypeValue"); }
        }

        /// <summary>"True" when the user picks the bills as an administrator (the rule is not in this repository).</summary>
        public string GetAdminBillPick(string etypeId)
        {
            throw NotInRepository.Rule("WltBll.GetAdminBillPick");
        }

        /// <summary>"1" when the report shows the customer column in the new layout (the rule is not in this repository).</summary>
        public string NewVersionIsShow(string eid)
        {
            throw NotInRepository.Rule("WltBll.NewVersionIsShow");
        }

        /// <summary>"1" when the report shows the customer column for non-WLT users (the rule is not in this repository).</summary>
        public string NoWltNewVersionIsShow(string eid)
        {
            throw NotInRepository.Rule("WltBll.NoWltNewVersionIsShow");
        }

        /// <summary>The push message to the dispatch manager for an assigned bill (its texts are not in this repository).</summary>
        public SendMessageXG.SendMessageDispatchModel ModelToModel2(SendMessageOpenBill model)
        {
            throw NotInRepository.Rule("WltBll.ModelToModel2");
        }

        /// <summary>The first row of <paramref name="sql"/> on the default database, its columns as properties.</summary>
        public dynamic GetModelBySql(string sql)
        {
            IDictionary<string, object> row = new ExpandoObject();
            DataTable table = Ado.Set(DbHelperSQL.connectionString, sql).Tables[0];
            if (table.Rows.Count > 0)
            {
                foreach (DataColumn column in table.Columns) row[column.ColumnName] = table.Rows[0][column];
            }
            return row;
        }

        /// <summary>The rows of <paramref name="sql"/> on the default database; args are @0, @1, ...</summary>
        public DataTable GetBySql(string sql, string[] args, int timeout, object tag)
        {
            return Ado.Set(DbHelperSQL.connectionString, sql, Ado.Positional(args)).Tables[0];
        }

        /// <summary>
        /// The rows of <paramref name="sql"/> on database <paramref name="dbName"/>: the parameters
        /// are @0, @1, ... for a string array, or the properties of an object.
        /// </summary>
        public DataTable GetTabelBySql(string dbName, string sql, object args, int timeout, string tag)
        {
            using (DbContext context = DbFactory.CreateDbContext(DbFactory.ConnectionString, dbName))
            {
                string[] positional = args as string[];
                return positional != null
                    ? Ado.Set(context, sql, Ado.Positional(positional)).Tables[0]
                    : context.QueryDataTable(sql, args);
            }
        }

        /// <summary>The rows the stored procedure <paramref name="procName"/> returns on database <paramref name="dbName"/>.</summary>
        public DataTable GetTabelBySql(string dbName, string procName, TableParameter[] parameters)
        {
            List<System.Data.SqlClient.SqlParameter> list = new List<System.Data.SqlClient.SqlParameter>();
            foreach (TableParameter p in parameters ?? new TableParameter[0]) list.Add(p.ToSqlParameter());
            using (DbContext context = DbFactory.CreateDbContext(DbFactory.ConnectionString, dbName))
            {
                return Ado.Set(context, procName, list, CommandType.StoredProcedure).Tables[0];
            }
        }
    }
}
