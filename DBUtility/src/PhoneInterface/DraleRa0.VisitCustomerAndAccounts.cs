/*
 * Builds and runs SQL Server queries for visit-customer and account lookups, returning DataTables.
 * GetBaiFangCusinfo fills a query template from app settings with the connection string, a
 * localhost setting and a quote-escaped customer id. It then runs a scalar check with that query
 * and runs a final select assembled from string fragments. GetATypeCYList runs a fixed query over
 * aType and mType, filtered by each account's latest Bvan record. The two report overrides return
 * empty tables, and every query uses the connection string that ConfigurationManager.GetDbStr
 * derives from the system source and the given database name.
 */
using System;
using DBUtility;
using System.Text;
using System.Data;
using System.Linq;
using Model;
using System.Dynamic;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0 : BasePhoneInterface
    {

        /// <summary>
        /// Returns the table from the final query; Btypeid is only placed into SQL after its single
        /// quotes are doubled, so a value like O'Neil becomes O''Neil inside the string literal.
        /// </summary>
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {

            //匹配“客户代码”
            StringBuilder strKHWhere = new StringBuilder();
            DataTable S3Data = new DataTable();
            StringBuilder strBBCWhere = new StringBuilder();
            string localhost = System.Configuration.ConfigurationSettings.AppSettings["localhost"];
            string strSql_CusInfo = System.Configuration.ConfigurationSettings.AppSettings["strSql_CusInfo"];
            // The template's {0}, {1} and {2} receive the connection string, the localhost setting
            // and the escaped id; the same text is rebuilt into strsql further down, and that copy
            // is the one that gets executed.
            string strSql = string.Format(strSql_CusInfo, ConfigurationManager.GetDbStr(ConfigurationManager.GetSysSource(), DbName), localhost, SafeValue.SafeString(Btypeid).Replace("'", "''"));
            // b is true only when ConnectToDB's result, read through SafeString, equals "s3"
            // exactly.
            bool b = SafeValue.SafeString(XJFSysSource.ConnectToDB(ConfigurationManager.GetDbStr(ConfigurationManager.GetSysSource(), DbName))) == "s3";
            if (b)
            {
                strKHWhere = new StringBuilder();
                // Builds a bspno filter on the escaped id for the s3 case, held in strKHWhere.
                strKHWhere.AppendFormat(" and  btype.bspno= '{0}'", SafeValue.SafeString(Btypeid).Replace("'", "''"));

                // bspsys is 1 when the BspSys value, read through SafeInt, is above 0, and 0
                // otherwise.
                int bspsys = SafeValue.SafeInt(BasePage.GetSysInfo(ConfigurationManager.GetDbStr(ConfigurationManager.GetSysSource(), DbName)).BspSys) > 0 ? 1 : 0;

            }

            // Each column or join fragment starts with a comma or a keyword, so the fragments can
            // be appended in order after the select 1 as Flag head.
            StringBuilder strBType = new StringBuilder();
            strBType.Append(" select 1 as Flag ");
            StringBuilder strBspno = new StringBuilder();
            strBspno.Append(" , btype.Bspno as bspno ");
            StringBuilder strBName = new StringBuilder();
            strBName.Append(" , btype.name as bName ");
            StringBuilder strAddress = new StringBuilder();
            strAddress.Append(" , btype.address as address ");
            StringBuilder strLinktel = new StringBuilder();
            strLinktel.Append(" , btype.linktel as linktel ");

            StringBuilder strFzz = new StringBuilder();
            strFzz.Append(",btype.fzz as fzz");
            StringBuilder strFzw = new StringBuilder();
            strFzw.Append(",btype.fzw as fzw");
            StringBuilder strFzt = new StringBuilder();
            strFzt.Append(",btype.fzt as fzt");
            StringBuilder strGac = new StringBuilder();
            strGac.Append(",btype.gac as gac");
            StringBuilder strGpsaddress = new StringBuilder();
            strGpsaddress.Append(",btype.Gpsaddress as Gpsaddress");
            StringBuilder strRegion = new StringBuilder();
            strRegion.Append(" , dims.Region ");
            StringBuilder strLinkman = new StringBuilder();
            StringBuilder strCmd = new StringBuilder();

            strLinkman.Append(" , contact.linkman as linkman");
            strLinkman.Append(" ,btype.brn ");
            strCmd.Append(" ,btype.CMD ");
            strCmd.Append(" ,btype.eid ");

            StringBuilder strdimB = new StringBuilder();
            strdimB.Append(" and btype.Bspno=dims.BspNo");
            StringBuilder strdimsqlString = new StringBuilder();
            strdimsqlString.Append(" left join bType on mtype.Bspno = btype.Bspno");
            strdimsqlString.Append("  left join DimRegion as dims on btype.Op3=dims.RegionLevel ");
            StringBuilder strdimsqlString1 = new StringBuilder();
            strdimsqlString1.Append("  left join DimRegion as dims on btype.Op3=dims.Region ");
            strSql_CusInfo = System.Configuration.ConfigurationSettings.AppSettings["strSql_CusInfo"];
            StringBuilder strsql = new StringBuilder();
            strsql.Append(string.Format(strSql_CusInfo, ConfigurationManager.GetDbStr(ConfigurationManager.GetSysSource(), DbName), localhost, SafeValue.SafeString(Btypeid).Replace("'", "''")));
            // b is reused here: it is true only when the value GetSubTable returns for Region,
            // read through SafeInt with default 0, exceeds 3, so 4 gives true and 3 gives false.
            b = SafeValue.SafeInt(ConfigurationManager.GetSubTable(ConfigurationManager.GetDbStr(ConfigurationManager.GetSysSource(), DbName), "Region"), 0) > 3 ? true : false;




            // have is true when the filled template's scalar result reads as 0, or falls back to
            // the default 0 passed to SafeInt.
            bool have = SafeValue.SafeInt(SnapHelper.GetScalar(ConfigurationManager.GetDbStr(ConfigurationManager.GetSysSource(), DbName), strsql.ToString()), 0) == 0;

            
            // string.Format fills only {0} and {1}, so the executed text is the Flag fragment and
            // the bspno fragment joined by a space. Both branches of the have test pass the same
            // strCmd text.
            DataTable dt = SnapHelper.GetSQLServerDataTable(ConfigurationManager.GetDbStr(ConfigurationManager.GetSysSource(), DbName), string.Format("{0} {1}", strBType.ToString(), strBspno.ToString(), strBName.ToString(), strAddress.ToString(), strLinktel.ToString(), strLinkman.ToString() ,strdimsqlString.ToString(), strdimsqlString1.ToString(), (have ? strCmd.ToString() : strCmd.ToString()), strFzz, strFzw, strFzt, strGac, strGpsaddress, strBBCWhere.ToString()));
            return dt;

        }
        public override DataTable GetATypeTotalReport(GetATypeTotalReportRootObject back)     
        {
            // Returns an empty table with no columns, so callers get zero rows rather than null.
            return new DataTable();

        }
        public override DataTable GetATypeTotalDetailList(GetATypeTotalDetailReportRootObject model)
        {
            // Same as the total report: an empty table with no rows or columns.
            return new DataTable();
        }

        /// <summary>
        /// Only DbName affects the result, since it selects the connection; the query text itself
        /// is fixed.
        /// </summary>
        public override DataTable GetATypeCYList(string DbName,string strWhere)
        {
            DataTable dt = new DataTable();
            string strSql = "";
            // Null contract dates fall back to 1900-01-01 and 2050-01-01, and each date is cast to
            // 10 characters and joined with '/'. For W, M and Q cycles the XML columns yield a day
            // number, while for Y they yield a month-day string. The exists clause keeps an
            // account only if a Bvan row with vanId 1 matches its BspNo at the latest prdate for
            // that code, so accounts without such a row are dropped.
            strSql = @"
                        select * from (
                        SELECT
	                        atype.BspNo,
	                        atype.name AS AName,
	                        '全年' AS AType,
	                        CAST(
		                        CAST (
			                        isnull(SAVE (atype.contractSdate), '1900-01-01') AS VARCHAR (10)
		                        ) + '/' + CAST (
			                        isnull(SAVE (atype.contractEdate), '2050-01-01') AS VARCHAR (10)
		                        ) AS VARCHAR (30)
	                        ) AS ContractDate,
	                        '' AS CusList,
	                        atype.cycle,
	                        atype.sreptime,
	                        mtype.name AS chainname,
	                        CASE
                        WHEN atype.cycle = 'W' THEN
	                        atype.sreptime1.value ('day(.)', 'int')
                        WHEN atype.cycle = 'M' THEN
	                        atype.sreptime1.value ('day(.)', 'int')
                        WHEN atype.cycle = 'Q' THEN
	                        atype.sreptime2.value ('day(.)', 'int')
                        WHEN atype.cycle = 'Y' THEN
	                        atype.sreptime_year.value (
		                        'concat(month(.),'+''-''+',day(.))',
		                        'varchar(100)'
	                        )
                        END AS sreptime1,
                        CASE
                        WHEN atype.cycle = 'W' THEN
	                        atype.srepday.value ('day(.)', 'int')
                        WHEN atype.cycle = 'M' THEN
	                        atype.srepday.value ('day(.)', 'int')
                        WHEN atype.cycle = 'Q' THEN
	                        atype.srepday.value ('day(.)', 'int')
                        WHEN atype.cycle = 'Y' THEN
	                        atype.srepday_year.value (
		                        'concat(month(.),'+''-''+',day(.))',
		                        'varchar(100)'
	                        )
                        END AS srepday1,

                        CASE 
                          WHEN atype.sreptime1 ='' AND atype.cycle ='W' THEN atype.srepday.value('day(.)', 'int')
                          WHEN  atype.sreptime1 !='' AND atype.cycle ='W' THEN atype.sreptime1.value('day(.)', 'int') +'-'+atype.srepday.value('day(.)', 'int')
                          WHEN atype.cycle ='Q' THEN atype.sreptime2.value('day(.)', 'int') +'-'+atype.srepday.value('day(.)', 'int')
                          WHEN atype.cycle ='Y' THEN atype.sreptime_year.value('concat(month(.),'+''-''+',day(.))', 'varchar(100)') +'-'+atype.srepday_year.value('concat(month(.),'+''-''+',day(.))', 'varchar(100)')
                          WHEN atype.cycle='M' THEN atype.sreptime1.value('day(.)', 'int') +'-'+atype.srepday.value('day(.)', 'int') 
                        END  AS srepday_time
                         FROM
	                        aType AS atype
                        LEFT JOIN mType AS mtype ON atype.Bspno = mtype.Bspno
                       where exists (select 1 from Bvan v WHERE v.vanId=1 and v.ccode=atype.BspNo
	               and v.prdate=(Select Max(prdate) from bVan voo WHERE voo.vanId=1 and voo.ccode=atype.BspNo
       ))    

                        ) aa ORDER BY  BspNo desc";

            // The rows come back ordered by BspNo descending, as set by the outer select.
            return SnapHelper.GetSQLServerDataTable(ConfigurationManager.GetDbStr(ConfigurationManager.GetSysSource(), DbName), strSql);
        }
    }
}
