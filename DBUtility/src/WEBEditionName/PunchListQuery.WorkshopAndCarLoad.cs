/*
 * Builds T-SQL text by string concatenation and runs it through DBHelperSQLite or ADOhelperSqlite
 * against the database found from the cached "SQLiteUrl" entry and the caller's database name. It
 * reads pick-up bill lines, a line's completion ratio, daily bill counts and totals, sales
 * quantities and car-load bill details. It also produces, but does not run, insert text for
 * carLoadSourceBill. Every caller-supplied string put inside a quoted literal first passes through
 * EscapeSql. Several overrides here throw NotSupportedException.
 */
#define TRACE
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote, so O'Neil becomes O''Neil inside a quoted literal. A null
        /// stays null, and both concatenation and string.Format then insert nothing, which gives an
        /// empty literal such as ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //<summary>
        // 得到提货单的明细.
        // </summary>
        public override DataTable GetLinesPtypeBySome(string DbName, string line, string loginUser, string submitDate)
        {
            var strSql = new StringBuilder();
            // A null or empty line selects rows by operator and submit date. Any other value
            // selects rows by line and adds the latest dbthb record for that line.
            if (string.IsNullOrEmpty(line))
            {
                // This branch fills pkID, qty and amount with empty strings and has no date or
                // factory columns. Its result shape differs from the line branch, so callers must
                // not assume both return the same columns.
                strSql.Append(@" select ptype.id, isnull(ptypecode.otherCode,'') as PtypeID, ptype.fullname as fullname,
       ptype.namePinYin as namePinYin, isnull(customer.fullname,'') as expName,
       case when customer.fullname is not null then relation.typebarcode else '' end as expNamePinYin ,'' as pkID, '' as qty, '' as amount 
        from ");
                strSql.Append(@"(select btype.id, btype.piNo, btype.fullName, loginUser.userName, loginUser.fullName as loginName, loginUser.userCode as loginUserCode , 
     depotWhere, biderdepotWhere, billline.qty, billline.amount, billline.pactypeid as 'pactypeid', billline.typeid as 'typeid', [times], billline.submitdate as 'submitdate' ");
                strSql.Append(@" FROM (select [billid], pactypeid, typeid, [times], submitdate, operator, qty, amount
            from ");
                // Only bill lines whose operator is a base..users id with the given userCode and
                // whose submitdate equals submitDate exactly are kept.
                strSql.Append(@"billpcline where operator in (select id from base..users where userCode = '" + EscapeSql(loginUser) + @"') and submitdate = '" + EscapeSql(submitDate) + @"') billline join billpc on billline.billid = billpc.id
        inner join btype on billpc.btypeid = btype.id join (select id, userName, fullName,  userCode from base..users
        union all
		select users.id, users.userName, users.fullName,  users.userCode
		from users where exists (select 1 from usersBorrow where usersBorrow.borrowUserCode = users.userCode");
                // The union also admits local users rows with a usersBorrow record that has check
                // values set and no invalidation values. This lets a borrowed account's lines
                // match as well.
                strSql.Append(@" and checkGuid is not null and checkTime is not null and invalidGuid is null and invalidTime is null ");
                strSql.Append(@" and RIGHT(activeDate, 8) = ");
                // Compares only the last eight characters of activeDate and submitDate. For a
                // ten-character value, the first two characters are ignored.
                strSql.Append(@"RIGHT('" + EscapeSql(submitDate) + @"', 8) and users.userCode = '" + EscapeSql(loginUser) + "'");
                strSql.Append(@")) as loginUser on loginUser.id = billline.operator ) as list
        left join ptype on ptype.id = list.typeid ");
                // Left joins keep every bill line even when no product, code, package or customer
                // row matches. expNamePinYin takes relation.typebarcode only when a customer was
                // found, and an empty string otherwise.
                strSql.Append(@" left join ptypeext on list.typeid = ptypeext.ptypeid left join otherCode as ptypecode on ptypecode.billID = ptype.id 
        AND ptypecode.otherType = 'ptype' left join otherCode as typeline on typeline.billID = ptype.id AND typeline.otherType = 'supplierLine' left join pactype on 
        list.pactypeid = pactype.id left join btype as customer on pactype.relationBID = customer.id left 
        join ptypeRelation as relation on relation.ptypeID = ptypeext.pTypeID and relation.pactypeID = list.pactypeid and 
        relation.relationBid = pactype.relationBID ");
            }
            else
            {
                strSql.Clear();
                strSql.Append(@"select ptype.[id],isnull(ptypecode.otherCode,'') as PtypeID, ptype.fullname , ptype.namePinYin, customer.fullname as expName,
                   case when customer.fullname is not null then relation.typebarcode else '' end as expNamePinYin ");
                strSql.Append(@",list.id as pkID, list.qty, list.amount,
                   isnull(startDateValue,'1900-01-01') as fstartdate ,isnull(endDateValue,'1900-01-01') as fenddate , ");
                // typeFactoryes takes biderdepotWhere first, then ptype.typeFactory, then an empty
                // string.
                strSql.Append(@"isnull(depotWhere,'') as typefactory, isnull(biderdepotWhere,iif(ptype.typeFactory is not null, ptype.typeFactory, '')) as typeFactoryes   from  ");
                strSql.Append(@"(select btype.id, btype.piNo, btype.fullName, loginUser.userName, loginUser.fullName as loginName, loginUser.userCode as loginUserCode , 
     depotWhere, biderdepotWhere, billline.qty, billline.amount, billline.pactypeid as 'pactypeid', billline.typeid as 'typeid', [times], billline.submitdate as 'submitdate' ");
                strSql.Append(@" FROM (select [billid], pactypeid, typeid, [times], submitdate, operator, qty, amount
            from ");
                // In this branch the user filter moves into the users subquery. Bill lines are
                // filtered by line alone, with no submit-date condition on billpcline.
                strSql.Append(@"billpcline where line = '" + EscapeSql(line) + @"') billline join billpc on billline.billid = billpc.id
        inner join btype on billpc.btypeid = btype.id join (select id, userName, fullName,  userCode from base..users where userCode = '" + EscapeSql(loginUser) + @"'
        union all
		select users.id, users.userName, users.fullName,  users.userCode
		from users where exists (select 1 from usersBorrow where usersBorrow.borrowUserCode = '" + EscapeSql(loginUser) + "'");
                strSql.Append(@" and checkGuid is not null and checkTime is not null and invalidGuid is null and invalidTime is null ");
                strSql.Append(@" and RIGHT(activeDate, 8) = ");
                // The dbthb subquery keeps one row, the newest by submitDate for this line. It is
                // joined where its line equals the bill line's times value, so most rows get nulls
                // when times differs.
                strSql.Append(@"RIGHT('" + EscapeSql(submitDate) + @"', 8) and users.userCode = '" + EscapeSql(loginUser) + @"')) as loginUser on loginUser.id = billline.operator ) as list
		left join (select top 1 id, line, wlTypeID from dbthb where line = '" + EscapeSql(line) + "'");
                strSql.Append(@" order by submitDate desc) as thb on thb.line = list.times
        left join ptype on ptype.id = isnull(thb.wlTypeID, list.typeid) ");
                strSql.Append(@" left join ptypeext on list.typeid = ptypeext.ptypeid left join otherCode as ptypecode on ptypecode.billID = ptype.id 
        AND ptypecode.otherType = 'ptype' left join otherCode as typeline on typeline.billID = ptype.id AND typeline.otherType = 'supplierLine' left join pactype on 
        list.pactypeid = pactype.id left join btype as customer on pactype.relationBID = customer.id left 
        join ptypeRelation as relation on relation.ptypeID = ptypeext.pTypeID and relation.pactypeID = list.pactypeid and 
        relation.relationBid = pactype.relationBID ");
            }
            // HttpRuntime.Cache.Get returns null when "SQLiteUrl" is absent, and calling ToString
            // on it then throws NullReferenceException. Every query method here shares this
            // lookup.
            DataTable dt = DBHelperSQLite.QueryRow(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DbName), strSql.ToString());
            return dt;
        }
        public override string GetCompleteDegree(string DBName, string loginUser, string line, string submitDate)
        {
            try
            {
                // Returns picked pieces divided by the planned quantity. The numerator sums
                // totalPieces from billmaterial rows for this operator, date and line with
                // quantity above zero. The denominator is sum(pkqty) from dbthb, or sum(qty) from
                // billpcline for the line when that sum is zero or null. For example, 30 pieces
                // with pkqty summing to 0 and billpcline qty summing to 60 gives 30 over 60. The
                // one-row derived table that holds the line keeps the denominator query returning
                // a row even when dbthb has none.
                string[] parameters =
                {
                    @"SELECT isnull(sum(totalPieces),0)/
                        (SELECT CASE WHEN sum(pkqty) ='0' OR sum(pkqty) IS NULL 
                         Then (SELECT sum(qty) FROM billpcline WHERE billpcline.line=thbline.line) ELSE 
                         sum(pkqty) END
                         FROM (SELECT '", EscapeSql(line), @"' AS line) AS thbline LEFT JOIN dbthb ON dbthb.line=thbline.line
                         GROUP BY thbline.line) AS complete 
                        FROM billmaterial WHERE operator='", EscapeSql(loginUser), @"'
                    AND submitDate ='", EscapeSql(submitDate), @"' AND invalidGuid IS NULL 
                    AND invalidTime IS NULL AND operator='", EscapeSql(loginUser), @"' AND quantity>0 AND line='", EscapeSql(line), "'"
                };
                // Joins the fragments in array order. The escaped values land between the quote
                // marks written in the neighbouring literals.
                string arrParams = string.Concat(parameters);
                string result = ADOhelperSqlite.executeScalar(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), arrParams).ToString();
                return result;
            }
            catch (Exception ex)
            {
                // On any exception the message text is returned in place of the ratio. A caller
                // can only tell the two apart by parsing the string.
                return ex.Message;
            }

        }

        //<summary>
        // [获取当天订单数和总金额]
        // </summary>
        public override DataTable GetTodayBillTotalWithMapSubmit(string btypeid, string DBName, string submitDate)
        {
            // An aggregate without GROUP BY always yields exactly one row. With no matching bills
            // it holds a count of 0 and a totalMoney of 0. Rows with invalidGuid set are not
            // counted.
            DataTable dt = DBHelperSQLite.QueryRow(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), string.Format(@"select count(1) as billCount, isnull(sum(total), 0) as totalMoney from bill 
                where btypeid = '{0}' and submitDate = '{1}' and invalidGuid is null", EscapeSql(btypeid), EscapeSql(submitDate)));
            return dt;
        }

        /// <summary>
        /// 销售数量
        /// </summary>
        public override string GetHttpPtypeSaleNum(string btypeid, string staDate, string endDate, string DBName)
        {
            // BETWEEN includes both ends, and isnull makes the scalar 0 rather than null when
            // nothing matches.
            string sql = string.Format(@"select isnull(sum(qty), 0) from billline 
                where btypeid = '{0}' and submitDate between '{1}' and '{2}'", EscapeSql(btypeid), EscapeSql(staDate), EscapeSql(endDate));
            string result = ADOhelperSqlite.executeScalar(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), sql).ToString();
            return result;
        }

        public override DataTable GetBtypeSelect(string fullNameOrUserCode, string parid, ref int count, int page, int pageSize, string dBName)
        {
            // This class does not support this query and always throws.
            throw new NotSupportedException();
        }

        public override DataTable GetPhotoSummaryDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetPhotoDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetPhotoUrl(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, string billID, string DBName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取装车单的车载信息
        /// </summary>
        /// <param name="carLoadBillID"></param>
        /// <param name="DBName"></param>
        public override DataTable GetBelratorCarLoadSourceBillBody(string carLoadBillID, string DBName)
        {
            string sqlCommand = "";
            // Returns one row per car-load detail of the gc bill, with a constant nativeID 'gc'
            // and SeedNum '1'. The CASE looks up a stype whose parent is listed in lowpricecrmdtl
            // for the parent of the btype named like gc.opBTypeName, and whose typecode equals the
            // product code. The ELSE arm uses the stored stype id or the btypestype name. isnull
            // turns a missing result into an empty string.
            sqlCommand = string.Format(@"SELECT 'gc' AS nativeID,gc.id AS 
            nativeBillID,isnull(billNo,'') AS nativeBillNo,isnull(opBTypeName,'') AS 'BtypeName',gcbtype2ware.[guid], 
isnull(ptype.fullname, '') as typeName, gcbtype2ware.loadDriver, gcbtype2ware.loadCarNo , gcbtype2ware.volume, 
            gcbtype2ware.weight,isnull(CASE 
                 WHEN typeName = typeName or typeName IS NULL 
                 THEN 
                 (SELECT stype.id FROM stype where stype.parid in(SELECT seedsortid FROM dbo.lowpricecrmdtl WHERE opBtypeID = suserObtype.parid) 
                    and typecode =ptypecode.code ) 
                 ELSE gcbtype2ware.stypeID END,'') AS seedTypeID, warehouse.name as warename, 
            isnull(CASE 
                 WHEN typeName = typeName or typeName IS NULL 
                 THEN 
                 (SELECT stype.fullname FROM stype where stype.parid in(SELECT seedsortid FROM dbo.lowpricecrmdtl WHERE opBtypeID = suserObtype.parid) and typecode =ptypecode.code ) 
                 ELSE btypestype.name END,'') AS 'SeedTypeName','1' as SeedNum, gcbtype.deleteTime 
            FROM gcline2btype  left join gcbtype on gcbtype.id = gcline2btype.bTypeID 
            left join gc on gc.id = gcline2btype.gcID
            left join gcbtype2ware on gcbtype2ware.gcBTypeID = gcbtype.id  left join 
        btype as suserObtype on suserObtype.fullname =gc.opBTypeName left join btypestype on btypestype.id = gcbtype2ware.stypeid  left join 
  warehouse on gcbtype2ware.warehouseid = warehouse.id left join ptype on ptype.id = gcbtype2ware.typeid left join ptypecode on gcbtype2ware.typeid = ptypecode.ptypeid
WHERE gc.id = '{0}'", EscapeSql(carLoadBillID));
            DataTable dt = DBHelperSQLite.QueryRow(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), sqlCommand);
            return dt;
        }

        /// <summary>
        /// 从联盟的装车单到二维码的装车单
        /// </summary>
        /// <param name="carloadbillid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCarLoadBillInfoExcel(string carloadbillid, string DBName)
        {
            // The left joins keep the gc row when it has no linked details, with null load fields.
            // A gc with several linked warehouse rows returns one row for each.
            string sql = string.Format(@"select gc.id, isnull(gc.billNo,'') as billNo, isnull(gc.opBTypeName,'') as BtypeName, gcbtype2ware.loadDriver, gcbtype2ware.loadCarNo,
                gcbtype2ware.volume, gcbtype2ware.weight from gc left join gcline2btype on gcline2btype.gcID = gc.id 
                left join gcbtype2ware on gcbtype2ware.gcBTypeID = gcline2btype.bTypeID where gc.id = '{0}'", EscapeSql(carloadbillid));
            DataTable dt = DBHelperSQLite.QueryRow(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), sql);
            return dt;
        }

        /// <summary>
        /// inser data to csr.
        /// </summary>
        /// <param name="billType"></param>
        /// <param name="accountBill"></param>
        /// <param name="billID"></param>
        /// <param name="guid"></param>
        /// <param name="priority"></param>
        /// <param name="rowNum"></param>
        /// <param name="volume"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
        public override string InsertIntoCLSBS(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight)
        {
            string sql = "";
            string nativeBillType = "";
            // Calling Equals on a null billType throws NullReferenceException. Only "gc" maps to
            // carLoadBill, and any other value maps to carLoadBillN.
            if (billType.Equals("gc"))
            {
                nativeBillType = "carLoadBill";
            }
            else
            {
                nativeBillType = "carLoadBillN";
            }
            string adoSql = sql;
            string insertCarLoadFile = @"insert into carLoadSourceBill (nativeBillType, billType, accountBill, billID, guid, priority, rowNum, volume, weight) 
                values ('{0}', '{1}', '{2}', '{3}', '{4}', {5}, {6}, '{7}', '{8}');";
            object[] paramsVal = { nativeBillType, EscapeSql(billType), EscapeSql(accountBill), EscapeSql(billID), EscapeSql(guid), priority, rowNum, EscapeSql(volume), EscapeSql(weight) };
            // adoSql is empty, so the result is only the formatted insert. priority and rowNum are
            // written unquoted as numbers. The statement is returned to the caller, not executed
            // here.
            sql = string.Concat(adoSql, string.Format(insertCarLoadFile, paramsVal));
            return sql;
        }

        public override string InsertIntoCLSBSN(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight, string loginid)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 从联盟的装车单到二维码的装车单
        /// </summary>
        /// <param name="billType"></param>
        /// <param name="billID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCarLoadLode(string billType, string billID, string DBName)
        {
            string nativeType = "";
            // This method maps only "gcBill" to carLoadBill, while InsertIntoCLSBS maps only "gc".
            // A row inserted with one token is found here only if the caller passes the matching
            // value.
            if (billType.Equals("gcBill"))
            {
                nativeType = "carLoadBill";
            }
            else
            {
                nativeType = "carLoadBillN";
            }
            // nativeType is one of two fixed strings, so only billID goes through EscapeSql.
            string sql = string.Format(@"select * from carLoadSourceBill where nativeBillType = '{0}' and billID = '{1}'", nativeType, EscapeSql(billID));
            DataTable dt = DBHelperSQLite.QueryRow(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), sql);
            return dt;
        }
    }
    
}
