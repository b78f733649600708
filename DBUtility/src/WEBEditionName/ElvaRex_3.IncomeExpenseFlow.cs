/*
 * Reads income and expense flow records and reconciliation lists from the ERP database that
 * ClassBasePublic.GetERPDBName maps DBName to. GetAccountListData first runs up to three lookups:
 * a setting whose value drives a list of ids, and a database type that chooses the FROM text. It
 * then formats one final query from that text, two identical filter strings and an id clause, and
 * returns that query's table.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Model;
using Ionic.Zip;
using Newtonsoft.Json;
using System.Web;
using System.Data.SQLite;
using System.Management;
using DBUtility;
using Newtonsoft.Json.Linq;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取收支流水数据
        /// </summary>
        public override DataTable GetAccountListData(string beginDate, string endDate, string userID, string ktypeID, ref DataTable dtSum,ref int total, int page, int pageSize, string DBName)
        {
            string sql = string.Format(StringResources.GetString(418662));
            DataTable dtk = ERPDBGetDataTable.GetDataTableBaseEx(ClassBasePublic.GetERPDBName(DBName), sql);
            string ganID = "";

            if (dtk.Rows.Count > 0)
            {
                #region
                // The id list is built only when the first setting row has a non-empty value. One
                // resource string in that value is replaced by another before the value is placed
                // in the lookup query.
                if (!string.IsNullOrEmpty(dtk.Rows[0][StringResources.GetString(382916)].ToString()))
                {
                    sql = string.Format(StringResources.GetString(418836) + dtk.Rows[0][StringResources.GetString(382916)].ToString().Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094));
                    DataTable dt = ERPDBGetDataTable.GetDataTableBaseEx(ClassBasePublic.GetERPDBName(DBName), sql);
                    foreach (DataRow dr2 in dt.Rows)
                    {
                        if (!string.IsNullOrEmpty(dr2[StringResources.GetString(419024)].ToString()))
                        {
                            // Each non-empty id is followed by the separator resource. The Trim
                            // below then strips ',' characters from both ends of the joined text.
                            ganID = ganID + dr2[StringResources.GetString(419024)].ToString() + StringResources.GetString(18350);
                        }
                    }
                    string strcol = ganID;
                    char[] trimName = new char[1];
                    trimName[0] = Convert.ToChar(",");
                    ganID = strcol.Trim(trimName);
                }

            }
            string fromSql = StringResources.GetString(419045);
            sql = string.Format(StringResources.GetString(419086));
            DataTable dtType = ERPDBGetDataTable.GetDataTableBaseEx(ClassBasePublic.GetERPDBName(DBName), sql);
            // dbType defaults to the same resource string that selects the first FROM alternative,
            // so a missing type row leads to that alternative.
            string dbType = StringResources.GetString(64526);
            if (dtType.Rows.Count > 0)
            {
                dbType = dtType.Rows[0][StringResources.GetString(382916)].ToString();
            }
            string where1 = "";
            string where2 = "";
            // ganWhere is always built and passed as the fourth format argument, even when ganID
            // is empty.
            string ganWhere = StringResources.GetString(419360) + ganID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(64606);
            // The date filter is added only when both ends are given; a single date adds nothing.
            // The same text goes into where1 and where2, so the two placeholders receive identical
            // filters.
            if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
            {
                string safeBegin = beginDate.Replace("'", "''");
                string safeEnd = endDate.Replace("'", "''");
                where1 = where1 + StringResources.GetString(419405) + safeBegin + StringResources.GetString(160466) + safeEnd + StringResources.GetString(28787);
                where2 = where2 + StringResources.GetString(419405) + safeBegin + StringResources.GetString(160466) + safeEnd + StringResources.GetString(28787);
            }
            if (!string.IsNullOrEmpty(userID))
            {
                string safeUserID = userID.Replace("'", "''");
                where1 = where1 + StringResources.GetString(419506) + safeUserID + StringResources.GetString(28787);
                where2 = where2 + StringResources.GetString(419506) + safeUserID + StringResources.GetString(28787);
            }
            if (!string.IsNullOrEmpty(ktypeID))
            {
                string safeKtypeID = ktypeID.Replace("'", "''");
                where1 = where1 + StringResources.GetString(419541) + safeKtypeID + StringResources.GetString(28787);
                where2 = where2 + StringResources.GetString(419541) + safeKtypeID + StringResources.GetString(28787);
            }
            // Any other dbType keeps the fromSql assigned earlier.
            if (dbType == StringResources.GetString(64526))
            {
                fromSql = StringResources.GetString(468106);
            }
            else if (dbType == StringResources.GetString(330787))
            {
                fromSql = StringResources.GetString(419615);
            }
            sql = string.Format(StringResources.GetString(419654), fromSql, where1, where2, ganWhere);
            DataTable dataTable2 = ERPDBGetDataTable.GetDataTableBaseEx(ClassBasePublic.GetERPDBName(DBName), sql);
            #endregion
            return dataTable2;
        }


        /// <summary>
        /// 获取对账列表数据
        /// </summary>
        public override DataTable GetCheckTableList(string sql, string DBName)
        {
            // The caller's SQL is appended after a fixed resource prefix and run as given, so the
            // caller supplies the rest of the statement.
            return ERPDBGetDataTable.GetDataTableBaseEx(ClassBasePublic.GetERPDBName(DBName), string.Concat(StringResources.GetString(460598), sql));
        }


    }
}
