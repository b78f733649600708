/*
 * Builds MySQL text for customer card lookups, card statistics, bill details, tab settings and
 * image lists. It runs that text through DtHelper's web helper or through a DbContext from
 * DbConnectionProvider. Filters are added as AND fragments after a 1=1 base, and each input passes
 * through EscapeSql before it is placed inside quotes. The paged methods first write a total into
 * the ref count and then fetch one page. Procedure calls that return several tables keep only the
 * first one, and only when more than one came back.
 */
using Holders;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string condition = "";
            // Each filter carries its own leading AND and trailing space, so any combination of
            // filters can follow WHERE 1=1.
            if (!string.IsNullOrEmpty(loginId))
            {
                condition = string.Concat(condition, string.Format("AND zhr.LoginID='{0}' ", EscapeSql(loginId)));
            }

            if (!string.IsNullOrEmpty(cusname))
            {
                condition = string.Concat(condition, string.Format("AND zhi.FullName like '%{0}%' ", EscapeSql(cusname)));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                condition = string.Concat(condition, string.Format("AND zhi.Mobil LIKE '%{0}%' ", EscapeSql(nub)));
            }

            string cdn = string.Concat("WHERE 1=1  ", condition);
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(cdn).Tables[0];
            // The total is read from the first cell of the first row, so the filter-only query
            // must return at least one row.
            count = Convert.ToInt32(dt.Rows[0][0].ToString());
            // page is 1-based: page 3 with pageSize 20 gives limit 40,20, which is rows 41 to 60.
            string sqlstr = string.Format("{2} limit {0},{1} ", (page - 1) * pageSize, pageSize, cdn);
            return DtHelper.GetWebSQLHelper(DBName).Query(sqlstr).Tables[0];
        }

        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            string condition = "";
            DataTable dtResult = new DataTable();
            if (!string.IsNullOrEmpty(btypeid))
                condition = string.Concat(condition, " and ymt.BTypeID='", EscapeSql(btypeid), "'");

            if (!string.IsNullOrEmpty(loginid))
                condition = string.Concat(condition, "  and ymbus.CreatorID='", EscapeSql(loginid), "' ");

            if (!string.IsNullOrEmpty(begindate))
                condition = string.Concat(condition, "  and ymt.DDate>='", EscapeSql(begindate), "' ");

            if (!string.IsNullOrEmpty(enddate))
                condition = string.Concat(condition, "  and ymt.DDate<='", EscapeSql(enddate), "' ");

            DbContext dbc = DbConnectionProvider.Default.Create(DBName);

            try
            {
                // The whole condition is escaped again so that its own quotes survive inside the
                // procedure's first quoted argument. The next two arguments are the first and last
                // row numbers: page 2 with pageSize 10 gives 11 and 20. FOUND_ROWS runs in the
                // same batch, so its table follows the procedure's result.
                string sqlstrCount = string.Format(@" call conditionColumnnew('{0}' ,'{1}','{2}');SELECT FOUND_ROWS() as count ", EscapeSql(condition), (((page - 1) * pageSize) + 1), page * pageSize);
                DataTable[] dt = dbc.ExecuteProcedureEx(sqlstrCount);

                // 针对获取count的值的判断如果小于1则不进行取值
                if (dt.Count() > 1)
                {
                    // Without a second table, the method returns the empty table and leaves count
                    // as it was passed in.
                    dtResult = dt[0];
                    count = Convert.ToInt32(dt[1].Rows[0][0].ToString());
                }
            }
            finally
            {
                // The context is disposed even when the procedure call throws.
                if (dbc != null) dbc.Dispose();
            }

            return dtResult;
        }

        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            StringBuilder strBuilder = new StringBuilder();
            string sqlCol = "default";
            string sqlTableName = "ztm_custommembercardstat";
            // The lookup result decides whether the stat table is created; only the exact text
            // "default" leads to the CREATE TABLE.
            sqlCol = DtHelper.GetWebSQLHelper(DBName).GetSingleString(sqlTableName, 0);
            int result;
            bool isRefresh;
            if (sqlCol.Equals("default"))
            {
                strBuilder = new StringBuilder();
                strBuilder.Append("CREATE TABLE `ztm_custommembercardstat` ( `MemberCardId` varchar(32) NOT NULL DEFAULT '', `MemberCardName` varchar(30) NOT NULL DEFAULT '' COMMENT '会员卡名称', PRIMARY KEY (`MemberCardId`)) ENGINE=InnoDB DEFAULT CHARSET=utf8;");
                isRefresh = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strBuilder.ToString()) > 0;
            }

            strBuilder = new StringBuilder();
            // Append returns the same builder, so all these variables point to one StringBuilder,
            // and the final text is the whole chain of clauses.
            StringBuilder method = strBuilder.Append("SELECT column_name FROM information_schema.columns WHERE table_name= 'ztm_custommembercardstat' ");
            StringBuilder columns = strBuilder.Append(" and column_name not in ('Remark') ");
            StringBuilder preferenceId = strBuilder.Append(" and column_name !='MemberCardName'");
            StringBuilder sysDate = strBuilder.Append(" and column_name!='FullName'");
            StringBuilder sysTime = strBuilder.Append(" and column_name!='TableName'");

            result = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strBuilder.ToString());
            // contion is placed right after the column list, so it must supply both columns, for
            // example a SELECT of id and name or a VALUES clause.
            string sqlstr = string.Concat("insert into ztm_custommembercardstat (`MemberCardId`, `MemberCardName`) ", contion);
            result = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sqlstr);
            string method2 = " pk = ztm_custommembercardstat  ";
            // dtTitle is filled through the ref parameter from the first table this query returns.
            dtTitle = DtHelper.GetWebSQLHelper(DBName).Query(method2).Tables[0];
            strBuilder = new StringBuilder();
            StringBuilder table = strBuilder.Append("SELECT ");
            StringBuilder number = strBuilder.Append("MemberCardId,MemberCardName");
            StringBuilder unknown = strBuilder.Append(" ");
            StringBuilder seriaNo = strBuilder.Append(" from ");
            StringBuilder name = strBuilder.Append("ztm_custommembercardstat");
            // group by 1 groups on MemberCardId, the primary key, so each card appears once.
            StringBuilder tablebillNumber = strBuilder.Append(" group by 1");
            return DtHelper.GetWebSQLHelper(DBName).Query(strBuilder.ToString()).Tables[0];
        }

        public override DataTable GetDetails(string billnumberid, string DBName)
        {
            DataTable[] dt = new DataTable[0];
            DataTable dtResult = new DataTable();
            DbContext dbc = DbConnectionProvider.Default.Create(DBName);

            try
            {
                string billsType = string.Format("call conditionTableNamebillsType('{0}');", EscapeSql(billnumberid));
                dt = dbc.ExecuteProcedureEx(billsType);
                // As in GetCustomerCard, the first table is returned only when the procedure
                // yields more than one; otherwise the result is an empty table.
                if (dt.Count() > 1)
                {
                    dtResult = dt[0];
                }
            }
            finally
            {
                if (dbc != null) dbc.Dispose();
            }

            return dtResult;
        }

        public override DataTable GetTableSet(string DBName)
        {
            // Sort+0 makes MySQL order by the numeric value of Sort, so 10 follows 9 instead of 1.
            // Hidden rows are left out here but kept by GetTableSetAll.
            string method = "SELECT TablesNum,TablesName,Sort from bms_TablesSet where visibility=1 and Hide=0 ORDER BY Sort+0 ASC";
            return DtHelper.GetWebSQLHelper(DBName).Query(method).Tables[0];
        }

        public override DataTable GetTableSetAll(string DbName)
        {
            string method = "SELECT TablesNum,TablesName,Sort from bms_TablesSet where visibility=1 ORDER BY Sort+0 ASC";
            return DtHelper.GetWebSQLHelper(DbName).Query(method).Tables[0];
        }

        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // Any empty argument returns false without touching the database.
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // Num's row takes Sort-1 and Numon's row takes Sorton+1. For adjacent rows with
                // Sort 5 and Sorton 4, they become 4 and 5, which swaps them. int.Parse throws on
                // non-numeric sort text. Both updates go in one batch, and success means the
                // helper reported more than zero.
                string sqlstr = string.Format(@"  UPDATE bms_TablesSet SET Sort='{0}' WHERE TablesNum='{1}' ;", (int.Parse(Sort) - 1), EscapeSql(Num));
                sqlstr = string.Concat(sqlstr, string.Format(@"  UPDATE bms_TablesSet SET Sort='{0}' WHERE TablesNum='{1}' ;", (int.Parse(Sorton) + 1), EscapeSql(Numon)));
                return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sqlstr) > 0;
            }
            else
            {
                return false;
            }
        }

        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string whereType = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                whereType = string.Concat("AND ImageTypeName LIKE '%", EscapeSql(typeName), "%'");
            }

            // Only five of the eight slots are set; string.Concat treats the null slots as empty.
            string[] s = new string[8];
            s[0] = "call mms_GetData('sp_getimageData";
            // Billid follows the procedure name inside the same quoted literal, so the first
            // argument is sp_getimageData immediately followed by the bill id.
            s[1] = EscapeSql(Billid);
            s[2] = "','";
            // The LIKE clause is escaped once more because it is embedded as text inside the
            // second quoted argument.
            s[3] = EscapeSql(whereType);
            s[4] = "'); ";
            string sqlstr = string.Concat(s);
            return DtHelper.GetWebSQLHelper(DBName).Query(sqlstr).Tables[0];
        }
    }
}
