/*
 * Implements three database lookups for this edition against its own column-metadata and bill-type
 * tables, each run through DbQueryer on the database named by DBName. One returns column rows for
 * a table, one picks a SQL filter fragment on the u alias depending on matching column rows, and
 * one maps a bill name to its ID.
 */
using DBUtility.WEBEditionName;
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override System.Data.DataTable GetAllGraspFieldByBillType(string type, string DBName)
        {
            // The select list comes from GetColumnSql, and this method appends only the FROM and
            // WHERE parts, so that call must return text that ends just before "from".
            string columnSql = this.GetColumnSql(type, DBName);
            string strSql = "";
            // A null type becomes an empty name, and single quotes are doubled so a name like
            // O'Brien stays inside the N'...' literal.
            strSql = string.Format("{0} from ST_Pub_TableColumn where TableName=N'{1}' ", columnSql, (type ?? "").Replace("'", "''"));
            return DbQueryer.Query(DBName, strSql, CommandType.Text).Tables[0];
        }


        public override string GetDifBillUserField(string DBName)
        {
           string strSql = "select* from ST_Pub_TableColumn where ColName='UnQtyCommitSO'";

            DataTable dt = DbQueryer.Query(DBName, strSql, CommandType.Text).Tables[0];

            string columnNames = "";
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    if (item["ColName"].ToString() == "量")
                    {
                        columnNames += string.Format("(" + item["TableName"] + "),");
                    }
                    else
                    {
                        string Unit = "";
                        if (item["ColName"].ToString() == "计量")
                        {
                            Unit = "&&计量";
                        }
                        // Only the first three arguments are used by the format, giving text like
                        // Table(Comment)Column;.
                        columnNames += string.Format("{0}({1}){2};", item["TableName"], item["TabComment"], item["ColName"], DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Unit);
                    }
                }

            }

            // When no column rows were found, the wider two-branch filter is returned, the same as
            // when GetCount exceeds 1.
            if (!string.IsNullOrEmpty(columnNames))
            {
                if (SQLStringBuilder.GetCount(DBName, columnNames) > 1)
                {
                    // The returned text starts with " and" so callers can append it directly to an
                    // existing WHERE clause.
                    return " and ((u.UserPropertyNo='FrmSO_ForSO_ERP0' and u.Type='SourceBillField') or(u.UserPropertyNo='BillField_SO' and u.Type='Field'))";
                }
                else
                {
                    return " and (u.UserPropertyNo='FrmSO_ForSO_ERP0' and u.Type='SourceBillField')";
                }

           
            }
            else
            {
                return " and ((u.UserPropertyNo='FrmSO_ForSO_ERP0' and u.Type='SourceBillField') or(u.UserPropertyNo='BillField_SO' and u.Type='Field'))";
            }
        }


        public override string GetBillTypeID(string billType, string DBName)
        {
            string defaultid = "";
            string sql = "";
            // A null or empty billType skips the query and returns an empty string.
            if (!string.IsNullOrEmpty(billType))
            {
                sql = string.Concat("select ID from st_pub_vbilltype where VBillName=N'", billType.Replace("'", "''"), "'");
            }
            if (!string.IsNullOrEmpty(sql))
            {
                DataTable dtType = DbQueryer.Query(DBName, sql, CommandType.Text).Tables[0];
                if (dtType.Rows.Count > 0)
                {
                    // If several rows share the name, the first row's ID is used.
                    defaultid = dtType.Rows[0]["ID"].ToString();
                }
            }
         
            return defaultid;


        }
    }
}
