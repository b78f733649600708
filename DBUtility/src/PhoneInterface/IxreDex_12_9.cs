/*
 * Overrides three data operations: filling a SQLite store with price and type base data, reading
 * product type rows from a named database, and inserting product types. The fill checks the TN
 * table list to skip tables it already names, then hands off to the base fill routine.
 */
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility.PhoneInterface;
using DBUtility;
using Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    internal partial class IxreDex_12_9 : IxreDex_12_8
    {
        public IxreDex_12_9()
        {



        }
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr,
            string typeid, string EditionName, string xiwamaxnumber, System.Collections.ArrayList TN)
        {
            // TN holds the table names to skip; null becomes an empty list so the Contains checks
            // below work.
            if (TN == null)
            {
                TN = new System.Collections.ArrayList();
            }
            bool bres = false;
            // If fillkckcllllzz returns true, the method reports success at once and fills nothing
            // else.
            if (TN.Contains("dbo.KCPrice") == false)
            {
                if (fillkckcllllzz(DbName, typeid, xiwamaxnumber))
                {
                    return true;
                }
            }
            // Only typeid "114708" also bulk-inserts dbo.P_ZDtypeinfo, and a failed insert returns
            // false before the base fill runs.
            if (typeid == "114708")
            {
                System.Data.DataTable PPTYPE = new DataTable();
                if (TN.Contains("dbo.P_ZDtypeinfo") == false)
                {
                    PPTYPE = GetBasePTypeDateTableForModelAttribute2(DbName);
                    bres = SqliteHelper.SQLiteBulkInsert(PPTYPE, "dbo.P_ZDtypeinfo", connectstr);
                    if (!bres)
                    {
                        return false;
                    }
                }
            }
            return Belrator_PriceType_BasicInfoData_FillSqliteAttribute2(DbName, connectstr, typeid, EditionName, xiwamaxnumber, TN);
        }



        public override System.Data.DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            string wherestr = string.Empty;
            // strWhere is added as-is after "where"; when it is empty, "where 1 =1" keeps the
            // clause valid.
            if (string.IsNullOrEmpty(strWhere) == false)
            {
                wherestr = @" where  " + strWhere;
            }
            else
            {
                wherestr = " where  1 =1 ";
            }
            string querycolumns = GetColumns("P_type", DbName);
            string sql = @"SELECT *  FROM [" + DbName + @"].[dbo].[P_type] "
              + wherestr;
            // Root rows (FBaseTypeId '0') come from SQpriratec using the GetColumns list, while
            // the second half uses SELECT *, so both column sets must match for the union.
            string strsqk =

          @"SELECT " + querycolumns + @"  FROM [SQpriratec].[dbo].[P_type]  where FBaseTypeId = '0'
            union all " + sql;

            string strSql = strsqk;



            return SQLHelper.QueryDataTable(DbName, strSql);
        }

        public override List<object> InsertPtype(PTypeRootObject UPback)
        {

            // Empty items are removed from the inherited insertPtype before it is written to
            // P_type.
            insertPtype = JOsonHepler2.RemoveEmptyItems(insertPtype);
            JOsonHepler2.DtToDatabaseSj(insertPtype, "P_type", "");
            return FiletCPtype(UPback);
        }
    }
}
