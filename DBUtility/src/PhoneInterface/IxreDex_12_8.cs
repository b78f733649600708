/*
 * IxreDex_12_8 extends IxreDex_12_7 and overrides three data routines. The SQLite fill treats TN
 * as the list of tables already handled. It may finish early through fillkckcllllzz, adds
 * dbo.P_ZDtypeinfo only for type 114708, and otherwise hands every argument on to
 * Belrator_PriceType_BasicInfoData_FillSqliteAttribute2. The bar-code list reads t_PTypeBarCode
 * under an optional caller condition and passes the rows through two inherited table transforms.
 * The task schedule report builds its SQL from fixed text, inherited column and filter builders,
 * and quote-doubled request values, then runs it on the request's database.
 */
using Model;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using DBUtility.PhoneInterface;
using DBUtility;

using Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    internal partial class IxreDex_12_8 : IxreDex_12_7
    {
        public IxreDex_12_8()
        {



        }
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr,
            string typeid, string EditionName, string xiwamaxnumber, System.Collections.ArrayList TN)
        {
            // A null TN becomes an empty list, so every table counts as not yet filled and
            // Attribute2 still receives a list.
            if (TN == null)
            {
                TN = new System.Collections.ArrayList();
            }
            bool bres = false;
            // When dbo.KCPrice is not listed and fillkckcllllzz reports true, the method returns
            // true at once, and neither P_ZDtypeinfo nor Attribute2 runs; a false result falls
            // through.
            if (TN.Contains("dbo.KCPrice") == false)
            {
                if (fillkckcllllzz(DbName, typeid, xiwamaxnumber))
                {
                    return true;
                }
            }
            if (typeid == "114708")
            {
                System.Data.DataTable PPTYPE = new DataTable();
                if (TN.Contains("dbo.P_ZDtypeinfo") == false)
                {
                    PPTYPE = GetBasePTypeDateTableForModel(DbName, "P_ZDtypeinfo");
                    bres = SqliteHelper.SQLiteBulkInsert(PPTYPE, "dbo.P_ZDtypeinfo", connectstr);
                    // A failed bulk insert stops here with false, before Attribute2 runs.
                    if (!bres)
                    {
                        return false;
                    }
                }
            }
            return Belrator_PriceType_BasicInfoData_FillSqliteAttribute2(DbName, connectstr, typeid, EditionName, xiwamaxnumber, TN);
        }

        public override System.Data.DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            string wherestr = string.Empty;
            if (string.IsNullOrEmpty(strWhere) == false)
            {
                wherestr = "  where " + strWhere;
            }
            string strSql = @"  select * from t_PTypeBarCode   b " + wherestr;

            DataTable bcmtab = CishuzifuchulitableAllColumn(SQLHelper.QueryDataTable(DbName, strSql), "zhouguifanwei");
            return IxreDex_12_4AttributeFor_SQ(bcmtab);

        }


        public override System.Data.DataTable GetTaskScheduleReport(Model.JsonClass.GetTaskScheduleReportObject back,
            string begindate, string enddate)
        {
            string strSql = string.Empty;
            string hucuntypidstr = "";
            // Only RightCode 209 narrows by ni.typeid: 262 when the request typeid is 1079, 260
            // otherwise; any other right code adds no filter.
            if (back.typeid == "1079")
            {
                if (back.RightCode == "209")
                {
                    hucuntypidstr = " and ni.typeid =262 ";
                }
            }
            else
            {
                if (back.RightCode == "209")
                {
                    hucuntypidstr = " and ni.typeid =260 ";
                }

            }
            string wherens = " and ";
            // The leading "and" joins the WhereSelfFramewkR1 filter on ni.NovateUserID to the date
            // condition before it.
            wherens = wherens + WhereSelfFramewkR1(back.DbName, "NovateUserID", "ni", back.userid);
            string[] sqlParts = new string[9];
            sqlParts[0] = @"SELECT    ni.PlanNum,taskname,HasPic,ni.NovateTime,
ni.BillNameSimplication,
nm.memberlisting,";
            sqlParts[1] = GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, "ni");
            sqlParts[2] = ",";
            sqlParts[3] = GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, "nm");
            sqlParts[4] = ",";
            sqlParts[5] = GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, "nm");
            sqlParts[6] = @"
FROM     dbo.B_NovateInfo ni left join B_NovateMember nm 
on    ni.PlanNum = nm.PlanNum and ni.BranchCode= nm.BranchCode
and nm.BrandID = '{0}'
where  ni.BillTypeId='1031'
and  CONVERT(varchar(100), ni.NovateTime, 23) between '{1}' and '{2}' ";
            sqlParts[7] = wherens;
            sqlParts[8] = @" and ni.BrandID = '{3}' and ni.BranchCode ='{4}' {5}
Order  by  ni.NovateTime desc
 ";
            // The whole concatenation is a format string, so the GetTaskColumn and
            // WhereSelfFramewkR1 output must hold no braces, or string.Format reads them as
            // placeholders or throws.
            string sqlFormat = string.Concat(sqlParts);
            object[] sqlArgs = new object[6];
            sqlArgs[0] = EscapeSqlValue(back.BrandID);
            // Dates are compared as text against CONVERT style 23 (yyyy-mm-dd), so begindate and
            // enddate need that same form for between to select the right rows.
            sqlArgs[1] = EscapeSqlValue(begindate);
            sqlArgs[2] = EscapeSqlValue(enddate);
            sqlArgs[3] = EscapeSqlValue(back.BrandID);
            sqlArgs[4] = EscapeSqlValue(back.BranchCode);
            sqlArgs[5] = hucuntypidstr;
            strSql = string.Format(sqlFormat, sqlArgs);
            return QueryDataTable(back.DbName, strSql);


        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its literal, e.g. a'b becomes a''b;
        /// null stays null, and string.Format prints it as empty.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


    }
}
