/*
 * Reads and writes the bill database given by Common.StaticClass.ConnBill(DBName), through
 * SqlHelper. It serves a customer-card report, product sort types, image rows and holidays.
 * Several SQL texts are read by key from WESystemConfig.WEBConfigHelper and completed with
 * string.Format or string.Concat. Values placed inside quotes go through SqlValue.
 * GetCustomerCardStat also has QueryMD build title data for the CompUnit table and passes it out
 * through dtTitle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility;
using System.Collections;
using System.Text;

namespace DBUtility.WEBEditionName
{

    public partial class PunchListQuery : BaseWEBEditionName
    {
     

        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
          
            StringBuilder sbSql = new StringBuilder();
            string strSql = WESystemConfig.WEBConfigHelper.GetSingleString("SQL_Script_Type");
            // Convert.ToString turns a null scalar into an empty string, so the comparison below
            // never runs on null.
            string scriptValue = System.Convert.ToString(SqlHelper.ExecuteScalar(Common.StaticClass.ConnBill(DBName), CommandType.Text, strSql));
          
            if (!scriptValue.Equals(WESystemConfig.WEBConfigHelper.GetSingleString("SQL_Script_Nothing")))
            {
                //添加首次进入查询语句
                sbSql = new StringBuilder();
                sbSql.Append(WESystemConfig.WEBConfigHelper.GetSingleString("SQL_Script_topString"));
                // Only the row count of this configured query is looked at.
                bool IsFirst = SqlHelper.ExecuteDataset(Common.StaticClass.ConnBill(DBName), CommandType.Text, sbSql.ToString()).Tables[0].Rows.Count > 0 ? true : false;
            }
            // ViewBuildTitle receives the table name CompUnit and the caller's condition under the
            // keys 表名 and 条件.
            Hashtable newHash = new Hashtable();
            newHash.Add("表名", "CompUnit");
            newHash.Add("条件", contion);

            dtTitle = WEPublicDate.QueryMD.ViewBuildTitle(newHash);
            sbSql = new StringBuilder();
            // Top 0 makes the outer select return no rows, only the column layout of the derived
            // table a. The inner query must still compile against the current schema for that to
            // work.
            sbSql.Append("select Top 0 a.* from( SELECT  DISTINCT c.CompName");
            sbSql.Append(" ,c.AutoID,c.Taxes,c.CurType,c.CompCode as CompCodes,c.TrType,c.CType,c.Sets,c.Demo,c.Stackdate,c.short");
            sbSql.Append(" ,c.reuse1,c.reuse2,c.Leadlock,c.empcode,c.CompNum,c.CompCode,c.Depict,c.fast,c.Address");
            sbSql.Append(" ,c.Failure,c.isCard,c.Tel,c.SType,c.maxstack,c.Anothply,c.prevdate,c.balance,c.Balancing");
            sbSql.Append(" ,c.CompSign,c.Rtsell,c.chart,c.hand,c.FlightM,c.Flag,c.Suspend,c.Flows");
            sbSql.Append(" ,c.Stack,c.Preferences,c.swiftTax,c.Appellation,c.City,isNull(c.fruit1,'') as fruit1,c.fruit2,c.fruit3,c.fruit4,c.fruit5");
            sbSql.Append(" ,c.Payment,c.Bank,c.Unice,c.Linkman,c.Code,c.MyDepict as dslfk");
            sbSql.Append(" ,dbo.Fun_GetOutTote(c.Taxes) AS TaxesOutTote");
            //*************************************客户卡明细表*************************************//
            sbSql.Append(" ,k.SAddress,k.PDate,k.MyDepict,k.Unice as UniceK,k.Code AS CodeK,k.AutoID as AutoIDk");
            sbSql.Append(" ,k.Leadlock AS LeadlockK,k.Station,k.fast as fastk,k.Linkman as LinkmanK,k.FlightM as FlightMk");
            sbSql.Append(" ,k.Mail,k.Analysis,k.Career,k.Dj");
            sbSql.Append(" ,d.PostalCode,d.Demo,d.BungLinkman,d.BungTel,d.Fax,d.DZTel");

            sbSql.Append(",k.Attn,k.Attn2");
            //测试卡状态
            sbSql.Append(" ,CASE WHEN C.FswiftTax IS NULL THEN IsNull(S.SstockNum,0) ELSE F.FSTATE END AS TestSstockNum ");

            sbSql.Append(" ");

            sbSql.Append("  from  CompUnit c LEFT JOIN CompUnitK k ON c.ID = k.CompUnitID");
            sbSql.Append(" LEFT JOIN CompUnitB d ON c.ID = d.CompUnitID ");
            // F maps each CircuitsCard state letter to a number and keeps the maximum per Linkman
            // and company. For example, states L and O for one company give MAX(1, 13) = 13.
            // Letters with no branch give NULL, which MAX ignores.
            sbSql.Append("LEFT  JOIN ( SELECT MAX(  CASE WHEN STATE = 'K' AND cType = 'B' THEN 6 WHEN    "); 
            sbSql.Append("  state = 'K'       THEN 5 WHEN state = 'L'       THEN 1 WHEN state = 'M'    "); 
            sbSql.Append("      THEN 2 WHEN state = 'N'       THEN 7 WHEN state = 'O'                "); 
            sbSql.Append("            THEN 13 WHEN state = 'P'      THEN 10                                ");
            sbSql.Append("         WHEN state = 'Q'                        THEN                                 ");
            sbSql.Append("        14 WHEN state = 'R'                        THEN 17                          ");
            sbSql.Append("                                WHEN state = 'S'                        THEN 20      ");
            sbSql.Append("                                       WHEN state = 'T'                        THEN 21 ");
            sbSql.Append("                          END ) AS FSTATE,C.ID FROM CircuitsCard D                            "); 
            sbSql.Append("                                            LEFT JOIN DESIGNBOM Y ON D.specifications  = Y.bomID "); 
            sbSql.Append("                                             LEFT JOIN CompUnit C ON D.Linkman = C.AutoID " );
            sbSql.Append("                                          WHERE ( D.Dtype = 'A' AND Y.TYPE IN ( 'PCB', 'LCC')           "); 
            sbSql.Append("                                            AND D.state <> 'T' AND D.cType <> 'B' )                 "); 
            sbSql.Append("                                             AND ( ( D.cType <> 'B' AND ( c.CType = 'B' OR c.FlightR > 0 ))   OR D.cType = 'B' ) "); 
            sbSql.Append("                                               GROUP BY D.Linkman,C.ID ) F ON F.id = c.id  ");
            // S does a similar letter-to-number mapping over Family rows with Dtype 'A' and a
            // state other than 'T', grouped by Linkman and joined on CompUnit.AutoID. Its K values
            // are 21 or 6 instead of F's 6 or 5.
            sbSql.Append(" LEFT JOIN ( SELECT Linkman, MAX(CASE WHEN STATE = 'K' AND cType = 'B' THEN 21 WHEN STATE='K' THEN 6 WHEN STATE='L' THEN 1 WHEN STATE='M' THEN 2  WHEN STATE = 'N' THEN 7 WHEN STATE = 'O'THEN 13 WHEN STATE = 'P' THEN 10 " );
            sbSql.Append("WHEN STATE = 'Q' THEN 14 WHEN STATE = 'R' THEN 17  WHEN STATE = 'S' THEN 20   WHEN STATE = 'T' THEN 21 END  ) AS SstockNum  ");
            sbSql.Append("FROM  Family WHERE Dtype = 'A' AND STATE <> 'T' GROUP BY Linkman ) S ON C.AutoID = S.Linkman");
            // contion is appended after AND as it stands, and is the same text ViewBuildTitle
            // received. It must be a valid SQL predicate and may refer to the aliases c, k, d, F
            // and S.
            sbSql.Append(" WHERE c.isCard=1 and  " + contion);
            sbSql.Append(" Group By c.CompCode,CompName,c.AutoID,c.Taxes,c.CurType,c.TrType");
            sbSql.Append(" ,c.Sets,c.Demo,c.Stackdate,c.short");
            sbSql.Append(" ,c.reuse1,c.reuse2,c.Leadlock,c.empcode,c.CompNum,c.Depict,c.fast,c.Address");
            sbSql.Append(" ,c.Failure,c.isCard,c.Tel,c.SType,c.maxstack,c.Anothply,c.prevdate,c.balance,c.Balancing");
            sbSql.Append(" ,c.CompSign,c.Rtsell,c.chart,c.hand,c.FlightM,c.Flag,c.Suspend,c.Flows");
            sbSql.Append(" ,c.Stack,c.Preferences,c.swiftTax,c.Appellation,c.City,fruit1,c.fruit2,c.fruit3,c.fruit4,c.fruit5");
            sbSql.Append(" ,c.Payment,c.Bank,c.Unice,c.Linkman,c.Code,c.MyDepict ");
            //*************************************客户卡明细表*************************************//
            sbSql.Append(" ,k.SAddress,k.PDate,k.MyDepict,k.Unice,k.Code,k.AutoID");
            sbSql.Append(" ,k.Leadlock,k.Station,k.fast,k.Linkman,k.FlightM");
            sbSql.Append(" ,k.Mail,k.Analysis,k.Career,k.Dj");
            sbSql.Append(",d.PostalCode,d.Demo,d.BungLinkman,d.BungTel,d.Fax,d.DZTel,k.Attn,k.Attn2");
            sbSql.Append(",k.Code,S.SstockNum,c.FswiftTax,F.FSTATE");
            sbSql.Append(" ) a");
            return SqlHelper.ExecuteDataset(Common.StaticClass.ConnBill(DBName), CommandType.Text, sbSql.ToString()).Tables[0];
        }

        public override DataTable GetDetails(string billnumberid, string DBName)
        {
            // Runs no query and returns the empty detail table from NewDataDetail, whatever the
            // arguments are.
            DataTable dtDetail = NewDataDetail();

            return dtDetail;
        }

        public override DataTable GetTableSet(string DBName)
        {
            // Lists product sort types that are not stopped (Stop is NULL or 0) and have Link 0 or
            // 2, ordered by sort. nullif makes dslADE NULL when SortType is blank.
            string strSql = "select nullif(SortType,'') as dslADE,* from SortType where Type ='Products' and (Stop is null or Stop = 0) and (Link = 0 or Link = 2)  order by sort";
            return SqlHelper.ExecuteDataset(Common.StaticClass.ConnBill(DBName), CommandType.Text, strSql).Tables[0];
        }

        public override DataTable GetTableSetAll(string DbName)
        {
            // Same as GetTableSet but without the Stop and Link filters, so stopped and other Link
            // entries are included.
            string strSql = "select nullif(SortType,'') as dslADE,* from SortType where Type ='Products'   order by sort";
            return SqlHelper.ExecuteDataset(Common.StaticClass.ConnBill(DbName), CommandType.Text, strSql).Tables[0];
        }

        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // All four arguments must be non-empty; otherwise nothing runs and false is returned.
            // The configured GetTableSetSort template is filled twice, giving the Num row Sort - 1
            // and the Numon row Sorton + 1: Sort 5 and Sorton 4 give 4 and 5. int.Parse throws on
            // non-numeric Sort or Sorton, and the result is true when any row was affected.
            if (!HelpList.StringHelper.IsEmpty(Num) && !HelpList.StringHelper.IsEmpty(Sort) && !HelpList.StringHelper.IsEmpty(Numon) && !HelpList.StringHelper.IsEmpty(Sorton))
            {
                string sqlstr = string.Format(WESystemConfig.WEBConfigHelper.GetSingleString("GetTableSetSort"), int.Parse(Sort) - 1, SqlValue(Num));
                sqlstr = sqlstr + string.Format(WESystemConfig.WEBConfigHelper.GetSingleString("GetTableSetSort"), int.Parse(Sorton) + 1, SqlValue(Numon));
                return SqlHelper.ExecuteNonQueryForEasy(Common.StaticClass.ConnBill(DBName), CommandType.Text, sqlstr) > 0;
            }
            else return false;
        }

        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string Table_IDs = String.Empty;
            if (!HelpList.StringHelper.IsEmpty(typeName))
            {
                // With a typeName, Table_IDs becomes (special_<escaped typeName>11111); otherwise
                // it stays empty.
                Table_IDs = string.Concat("(special_", SqlValue(typeName), "11111)");
            }
            string[] sqlparam = new string[5];
            sqlparam[0] = WESystemConfig.WEBConfigHelper.GetSingleString("GetImageView");
            sqlparam[1] = SqlValue(Billid);
            sqlparam[2] = "11111";
            sqlparam[3] = Table_IDs;
            sqlparam[4] = "1";
            // The pieces are joined in the order {0}, fixed text, {4}, {1}, {3}, then a closing
            // parenthesis. The configured GetImageView text must therefore open what these pieces
            // complete.
            string sql = string.Format("{0} AND ImageValue.BillID NOT IN {4} {1} {3}) ", sqlparam);
            return SqlHelper.ExecuteDataset(Common.StaticClass.ConnBill(DBName), CommandType.Text, sql).Tables[0];
        }


        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // The first statement joins the configured SetHolidayTable text, the escaped date, the
            // SetHolidayField text, the escaped type and 11111.
            string[] oneSql = new string[5];
            oneSql[0] = WESystemConfig.WEBConfigHelper.GetSingleString("SetHolidayTable");
            oneSql[1] = SqlValue(KaoqinDate);
            oneSql[2] = WESystemConfig.WEBConfigHelper.GetSingleString("SetHolidayField");
            oneSql[3] = SqlValue(type); oneSql[4] = "11111";
            string sql = string.Concat(oneSql);
            // The second statement follows directly in the same batch: the configured
            // SetHolidaySql text, then date, type and a timestamp separated by ',' and closed by
            // ')'. The configured texts must supply the opening quote.
            string[] pSql = new string[8];
            pSql[0] = sql;
            pSql[1] = WESystemConfig.WEBConfigHelper.GetSingleString("SetHolidaySql");
            pSql[2] = SqlValue(KaoqinDate);
            pSql[3] = "','";
            pSql[4] = SqlValue(type);
            pSql[5] = "','";
            // The timestamp comes from the local clock of the process running this code.
            pSql[6] = DateTime.Now.ToString("yyyyMMddHHmmssms");
            pSql[7] = "')";
            sql = string.Concat(pSql);
            return SqlHelper.ExecuteNonQueryForEasy(Common.StaticClass.ConnBill(DBName), CommandType.Text, sql);
        }

        public override DataTable GetHolidayList(string aType, string teamid, string DBName)
        {
            // The configured GetHolidayList template receives the escaped teamid as {0} and 11111
            // as {1}.
            string strSql = string.Format(WESystemConfig.WEBConfigHelper.GetSingleString("GetHolidayList"), SqlValue(teamid), "11111");
            return SqlHelper.ExecuteDataset(Common.StaticClass.ConnBill(DBName), CommandType.Text, strSql).Tables[0];
        }

        public override int DelHolidayData(string num, string DBName)
        {
            // The configured DelHolidayData template receives the escaped num as {0} and 11111 as
            // {1}. The result is the affected-row count.
            string strSql = string.Format(WESystemConfig.WEBConfigHelper.GetSingleString("DelHolidayData"), SqlValue(num), "11111");
            return SqlHelper.ExecuteNonQueryForEasy(Common.StaticClass.ConnBill(DBName), CommandType.Text, strSql);
        }

        /// <summary>
        /// Does the same quote doubling as EscapeSqlText: each ' becomes '' and null stays null.
        /// Nothing else is changed, so the templates must still put these values inside quotes.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
