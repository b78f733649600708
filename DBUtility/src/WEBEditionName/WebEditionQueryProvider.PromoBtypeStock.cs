/*
 * Builds SQL text for the promotion tables (PromoBType, PromoStock), the bill-number configuration
 * and bilmem quantities, and runs it through SqlHelper on the connection string derived from
 * DBName. The two Create methods first run an existence check and only run the combined creation
 * text when that check returns zero. The two Get methods that page bill rows first call static
 * writer helpers, then read a total count and a page of rows. GetNewBillCode builds on
 * GetMaxBIllcode. Caller text is placed into literals only after its single quotes are doubled.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 是否存在推广类型表
        /// </summary>
        public bool CreatePromoBtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string strProced = "=object_id(N'";
            string strTable = "PromoBType";

            // The check text is assembled from OpenObject lookups around the literal table name,
            // so what it really tests depends on what OpenObject returns for those keys.
            strProced = base.OpenObject("SysObjects")+" WHERE ( Select OBJECT_ID("+"'" + base.OpenObject("PromoBType") + "') "+ strProced + strTable + "')) is not null";


            // A result above zero from the check is read as "table exists", and the method returns
            // true without running any creation text.
            if (SqlHelper.ExecuteNonquery(DBUtility.SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, strProced) > 0) { return true; }

            strSql = new StringBuilder();
            // AppendFormat returns the same builder, so every local below refers to strSql itself
            // and the texts simply pile up in order. Each text is parsed as a format string, so a
            // brace in an OpenObject result must be doubled or AppendFormat throws.
            StringBuilder strid = strSql.AppendFormat(base.OpenObject("PromoBType_id"));
            StringBuilder strBillNID = strSql.AppendFormat(base.OpenObject("PromoBType_BillNID"));
            StringBuilder stroutBillTtemNID = strSql.AppendFormat(base.OpenObject("PromoBType_outBillTtemNID"));
            StringBuilder strInBillmemNid = strSql.AppendFormat(base.OpenObject("PromoBType_InBillmemNid"));
            StringBuilder strinBilltemNid = strSql.AppendFormat(base.OpenObject("PromoBType_inBilltemNid"));
            StringBuilder strptypeid = strSql.AppendFormat(base.OpenObject("PromoBType_ptypeid"));
            StringBuilder strqty = strSql.AppendFormat(base.OpenObject("PromoBType_qty"));

            StringBuilder strLDsDate = strSql.AppendFormat(base.OpenObject("PromoBType_LDsDate"));
            StringBuilder strLDeDate = strSql.AppendFormat(base.OpenObject("PromoBType_LDeDate"));
            StringBuilder strCXsDate = strSql.AppendFormat(base.OpenObject("PromoBType_CXsDate"));
            StringBuilder strCXeDate = strSql.AppendFormat(base.OpenObject("PromoBType_CXeDate"));

            StringBuilder strname = strSql.AppendFormat(base.OpenObject("PromoBType_name"));
            StringBuilder strBtype = strSql.AppendFormat(base.OpenObject("PromoBType_Btype"));
            StringBuilder strStorage = strSql.AppendFormat(base.OpenObject("PromoBType_storage"));


            StringBuilder strk = strSql.AppendFormat(base.OpenObject("PromoBType_k"));

            // All creation pieces run as one batch, so the order of the appends above is the order
            // in which the statements execute.
            int num = SqlHelper.ExecuteNonquery(DBUtility.SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, strSql.ToString());

            return num != 0;
        }
        //促销管理 及小票促销表
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string btypeid, string endDateLD, string strDateCX, string endDateCX, string name, int pageSize, int page, ref int counts, string DBName)
        {
            // Each filter that is given adds its own " And ..." clause, so empty or null arguments
            // drop out and the remaining clauses are joined to the fixed condition in the query
            // text.
            string strWhere = string.Empty;

            if ((string.IsNullOrEmpty(ptypeId)) == (false))
            {
                // Product id and name are substring matches (N'%value%'). Doubling single quotes
                // keeps a value such as O'Neil inside the literal.
                strWhere = string.Concat(strWhere, base.OpenObject(" And PromoBType.ptypeid like N'%"), ptypeId.Replace("'", "''"), "%'");
            }

            if ((string.IsNullOrEmpty(strDateLD)) == false)
            {
                // Date bounds are compared as quoted text, so their format must be one the
                // database can compare against the stored date columns.
                strWhere = string.Concat(strWhere, base.OpenObject(" And PromoBType.LDsDate>="), "'", strDateLD.Replace("'", "''"), "'");
            }

            if ((string.IsNullOrEmpty(endDateLD)) == false)
            {
                strWhere = string.Concat(strWhere, base.OpenObject(" And PromoBType.LDeDate<="), "'", endDateLD.Replace("'", "''"), "'");
            }

            if ((string.IsNullOrEmpty(strDateCX)) == false)
            {
                strWhere = string.Concat(strWhere, base.OpenObject(" And PromoBType.CXsDate>="), "'", strDateCX.Replace("'", "''"), "'");
            }

            if ((string.IsNullOrEmpty(endDateCX)) == false)
            {
                strWhere = string.Concat(strWhere, base.OpenObject(" And PromoBType.CXeDate<="), "'", endDateCX.Replace("'", "''"), "'");
            }

            if ((string.IsNullOrEmpty(name)) == false)
            {
                strWhere = string.Concat(strWhere, base.OpenObject(" And ptype.name like N'%"), name.Replace("'", "''"), "%'");
            }

            // The four pieces are joined into one batch: the select into #Table, which numbers
            // rows through Identity(int,1,1) as Bid, then the window select, then the DROP of
            // #Table.
            string[] strRptypes = {
                base.OpenObject(" str_Name, (Select min(name)  from ptype where ptnid= str_Name) miname ,tmin,(Select min(name)  from BType where BType.nid =str_Name)  BTypeName ,tMax,ptype.name,PromoBType.*,ptype.sort,ptype.unit,PromoBType.NID  as nids from PromoBType left join ptype  on ptype.pnid = PromoBType.ptypeid  left join BType on BType.bnid = PromoBType.btypeid  WHERE ( Select OBJECT_ID('"),
                " select Bid=Identity(int,1,1),PromoBType.NID from  PromoBType left join ptype  on ptype.pnid = PromoBType.ptypeid  left join BType on BType.bnid = PromoBType.btypeid where ",
                string.Format("(Select OBJECT_ID('PromoBType') ) is  not null {0}  Select * from #Table where Bid between {1} and {2}", strWhere, page + 1, page + pageSize),
                base.OpenObject("DROP TABLE #Table;")
            };

            string strSql = DBUtility.SqlHelper.StringJoin(strRptypes);

            // The count uses the same joins and strWhere as the page query, so the total matches
            // the filtered set and not the whole table.
            string strRptypesCount = string.Concat(base.OpenObject("select Count(*)  from PromoBType left join ptype  on ptype.pnid = PromoBType.ptypeid  left join BType on BType.bnid = PromoBType.btypeid  WHERE ( Select OBJECT_ID('"), string.Format("(Select OBJECT_ID('PromoBType') ) is  not null {0} ", strWhere), ";");

            // counts is assigned before the page query runs, so it keeps its value even if the
            // page query then throws.
            counts = (int.Parse)(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, strRptypesCount).ToString());

            return SqlHelper.ExecuteQuery(SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, strSql).Tables[0];
        }

        /// <summary>
        /// 取得新的单据编号
        /// </summary>
        private string GetNewBillCode(string DBName)
        {
            // An empty string is the result both when AccConfig has no row and when the stored
            // code equals the "BillCodeColumns" text, because strNextCode then stays empty.
            string newBillCode = string.Empty;
            DataTable dtMaxCode = GetMaxBIllcode("BillCodeColumns", DBName);
            if (dtMaxCode.Rows.Count == 0) { return newBillCode; }
            string strLastCode, strNextCode;
            DateTime now;
            string strCode;
            // Column 1 of the first row holds the last code. Its first two characters are removed,
            // so the part that remains starts with the date part.
            if (dtMaxCode.Rows[0][1].ToString() != "")
            {
                strCode = dtMaxCode.Rows[0][1].ToString().Substring(2);
            }
            else
            {
                // With no stored code, the current time formatted with "FirstBillCodeFormat" is
                // used as the starting point.
                now = DateTime.Now;
                strCode = now.ToString("FirstBillCodeFormat");
            }
            strLastCode = strCode;
            strNextCode = string.Empty;
            if (strLastCode != "BillCodeColumns")
            {
                // The split needs at least eight characters, and everything after them must parse
                // as an int; a shorter value or a non-numeric tail throws.
                string strDate = strLastCode.Substring(0, 8);
                int serial = int.Parse(strLastCode.Substring(8));
                string strLastDate = strDate;
                now = DateTime.Now;
                // Only a date part equal to today's formatted date continues the series. For
                // example, a serial tail of 41 under today's date gives serial 42, formatted with
                // "BillSerialFormat".
                if (strLastDate == now.ToString("BillDateFormat"))
                {
                    serial += 1;
                    strNextCode = string.Concat(strDate, serial.ToString("BillSerialFormat"));
                }
                else
                {
                    now = DateTime.Now;
                    // A date part from any other day restarts the series at "FirstBillSerial"
                    // under today's date.
                    strNextCode = string.Concat(now.ToString("BillDateFormat"), "FirstBillSerial");
                }
            }
            if (dtMaxCode.Rows.Count > 0)
            {
                newBillCode = string.Concat("BillCodePrefix", strNextCode);
            }
            return newBillCode;
        }

        /// <summary>
        /// 取得销售小票的 当前编号 以及取销帐户编号
        /// </summary>
        /// <returns>
        ///  取得销售小票的 当前编号 以及取销帐户编号
        /// </returns>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // Every character that is not a word character, whitespace, comma, period, square
            // bracket or asterisk is removed, so "a;b" becomes "ab" and null becomes an empty
            // list. The remaining text is used as the select list.
            string columns = Regex.Replace(type ?? string.Empty, @"[^\w\s,\.\[\]\*]", string.Empty);
            // Only the AccConfig row whose CONFIGID is 'A-ID' is read; callers such as
            // GetNewBillCode index the columns of its first row by position.
            string getIDStrSql = string.Concat("select ", columns, " from AccConfig where CONFIGID = 'A-ID'");

            return SqlHelper.ExecuteQuery(SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, getIDStrSql).Tables[0];

        }


        /// <summary>
        /// 获取促销推广中主表数据
        /// </summary>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            bool boolBill;

            // The bill writer runs before any reading, so the rows it writes are already in
            // PromoBType when the list and count queries run.
            boolBill = WebEditionQueryProvider.PromoBtypesBillWrite(this, DBName);

            if ((string.IsNullOrEmpty(btypeid)) == false)
            {
                // Rows for a customer are written only when btypeid is given; with an empty
                // btypeid the query only reads existing rows.
                bool result = WebEditionQueryProvider.WritePromoBtype(this, btypeid, billNid, DBName, BillType, TypeUseruuID);
            }

            // The template defines an inline table function that numbers the open rows
            // (BillOverState 'False') by NEW_ASC, sort_no and nid, then selects from it. Stock
            // quantity comes from diskqty when storateType is '雪藏库' and from storaqty otherwise.
            // Customer pinyin is gathered through FOR XML PATH into btypepy.
            string strSql = OpenObject(@" function PromoBtypelist(@btypeid varchar(18),
                                            @startPage int,
                                            @endPage int,
                                            @Bnid varchar(18)
                                            ) returns table
                                            as
                                            return
		                                    Select RowNumber =ROW_NUMBER() OVER(ORDER BY  PromoBType.NEW_ASC,PromoBType.sort_no,PromoBType.nid),PromoBType.*,ptype.pnname,ptype.py,ptype.spec,ptype.Brand,ptype.Specifications,ptype.Weight,ptype.ptn,ptype.barcode,ptype.unit,ptype.B_PCL,ptype.S_PCL,ptype.MinPrice,ptype.sortName,ptype.sortid,ptype.sort,ptype.iprice,ptype.Blue_iprice,ptype.Red_iprice,ptype.ITaxrate,ptype.oprice,ptype.disrate,ptype.MemPrice,(case when  PromoBType.storateType ='雪藏库' then  isnull(diskqty,0) else isnull(storaqty,0) end) as qty,ptype.type,ptype.pq,[MemPrice1],[MemPrice2],[MemPrice3],[MemPrice4] ,(select top 1 nameC from BType where bnid = PromoBType.btypeid) as nameC,ptype.sortps,ISNULL(bpylist.py,'') as btypepy,ptype.BZQ_No,PromoBType.storage,PromoBType.storateType,ptype.pname from PromoBType left join ptype on ptype.pnid=PromoBType.ptypeid 
                              left join(select Max(bpy) as bpy,PromoBType.nid  from     (SELECT PromoBType.nid,cast(BType.py as Nvarchar(max)) as bpy from Ba left join BType on Ba.btypeid=BType.bnid left join PromoBType on Ba.NBID=PromoBType.nid where Ba.BILLNID=@Bnid union all (SELECT PromoBType.nid,cast(BType.py as Nvarchar(max )) as bpy from Ba left join BType on Ba.btypeid=BType.bnid left join PromoBType on Ba.NBID=PromoBType.nid where Ba.BILLNID=@Bnid order by py FOR XML PATH('') )) as extend1 group by PromoBType.nid) bpylist on bpylist.nid=PromoBType.nid                            
									 where PromoBType.BillType='@' and BillOverState='False' order by PromoBType.NEW_ASC,PromoBType.sort_no,PromoBType.nid
                                            ;

                                            select * from  PromoBtypelist(@btypeid,@startPage,@endPage,@Bnid)
                                             where (cast(@startPage as bigint) <> 0 and cast(@endPage as bigint) <> 0 AND RowNumber   between @startPage and @endPage )  

									 or ( cast(@startPage as bigint) = 0 and cast(@endPage as bigint) = 0 ) or   (cast(@startPage as bigint) = 0 and cast(@endPage as bigint) <> 0 AND RowNumber <=@endPage )  or  (cast(@startPage as bigint) <> 0 and cast(@endPage as bigint) = 0  AND RowNumber >=@startPage );
                                          ");


            // Slots 0 to 5 hold btypeid, the first and last row numbers, billNid, BillType and
            // TypeUseruuID, with text values escaped. Slot 6 is left unset.
            object[] objStrSql = SqlHelper.ExecuteObjs(7);
            objStrSql[0] = EscapeLiteral(btypeid);
            // With page=0 and pagesize=20 the window is rows 1 to 20 of the numbered list.
            objStrSql[1] = page + 1;
            objStrSql[2] = page + pagesize;
            objStrSql[3] = EscapeLiteral(billNid);
            objStrSql[4] = EscapeLiteral(BillType);
            objStrSql[5] = EscapeLiteral(TypeUseruuID);

          

            // SqlHelper.StringRplace fills the template from the slot array; the result is the
            // batch that is run for the page.
            string strSql2 = SqlHelper.StringRplace(strSql, objStrSql);

            string strSqlCount = OpenObject(@"select count(*) from PromoBType left join ptype on ptype.pnid = PromoBType.ptypeid where PromoBType.BillType='@'  ");

            // The count query runs as OpenObject returns it, without the slot values that filled
            // the page query.
            count = (int.Parse)(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, strSqlCount).ToString());

            return SqlHelper.ExecuteQuery(SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, strSql2).Tables[0];


        }

        /// <summary>
        /// 修改bilmem中数量
        /// </summary>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            decimal qtyValue;
            // NumberStyles.Number with the invariant culture accepts signs, a period as decimal
            // point and comma group separators. Text that does not parse returns false before any
            // database call.
            if (!decimal.TryParse(pqty, NumberStyles.Number, CultureInfo.InvariantCulture, out qtyValue)) { return false; }

            // For each bilmem row of the bill, qty becomes the sum of that row's Ba quantities in
            // the same bill plus the given value. Ba rows of 2 and 3 with pqty "1.5" give 6.5. A
            // null bill id becomes an empty literal.
            string str = string.Format("update bilmem set qty=a.sqty+{0} from (select sum(qty) as sqty,NBID from Ba where BILLNID='{1}' group by NBID) a where bilmem.nid=a.NBID and bilmem.BILLNID='{1}'", qtyValue.ToString(CultureInfo.InvariantCulture), (billNumberID ?? string.Empty).Replace("'", "''"));

            // True means at least one bilmem row was updated; a bill with no matching Ba rows
            // yields false.
            return SqlHelper.ExecuteNonquery(SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, str) > 0;
        }

        /// <summary>
        /// 是否存在备货量/出货里
        /// </summary>
        public bool CreatPromoStock(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string strProced = "=object_id(N'";
            string strTable = "PromoStock";

            // Same existence test as for PromoBType, built from OpenObject lookups around the
            // literal name PromoStock.
            strProced = base.OpenObject("SysObjects") + " WHERE ( Select OBJECT_ID(" + "'" + base.OpenObject("PromoStock") + "') " + strProced + strTable + "')) is not null";

            // A result above zero skips creation and reports the table as present.
            if (SqlHelper.ExecuteNonquery(DBUtility.SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, strProced) > 0) { return true; }


            //---增加备货量/出货量类型表
            strSql = new StringBuilder();
            // As above, every AppendFormat returns strSql, so the pieces run in append order as
            // one batch, and braces in them must be doubled.
            StringBuilder strnid = strSql.AppendFormat(OpenObject("PromoStock_nid"));
            StringBuilder strBillNID = strSql.AppendFormat(OpenObject("PromoStock_BillNID"));
            StringBuilder strBillID = strSql.AppendFormat(OpenObject("PromoStock_outBillTtemNID"));
            StringBuilder strPromoBtypID = strSql.AppendFormat(OpenObject("PromoStock_PromoBtypID"));

            StringBuilder Bnid = strSql.AppendFormat(OpenObject("PromoStock_Bnid"));
            StringBuilder Type = strSql.AppendFormat(OpenObject("PromoStock_Type"));
            StringBuilder RdFlag = strSql.AppendFormat(OpenObject("PromoStock_RdFlag"));
            StringBuilder BillDate = strSql.AppendFormat(OpenObject("PromoStock_BillDate"));
            StringBuilder qty = strSql.AppendFormat(OpenObject("PromoStock_qty"));
            StringBuilder Remark = strSql.AppendFormat(OpenObject("PromoStock_storage"));
            StringBuilder PId = strSql.AppendFormat(OpenObject("PromoStock_PId"));
            StringBuilder m = strSql.AppendFormat(OpenObject("PromoStock_m"));

            // A zero result from the creation batch is reported as false.
            int num = SqlHelper.ExecuteNonquery(SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, strSql.ToString());



            return num != 0;
        }

        /// <summary>
        /// 获取备货量/需求量推广中主表数据
        /// </summary>
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            bool boolBill;

            // The stock bill writer runs before reading, so its rows are visible to the queries
            // below.
            boolBill = WebEditionQueryProvider.PromoStockBillWrite(this, DBName);


            if ((string.IsNullOrEmpty(btypeid)) == false)
            {
                // Customer rows are written only when btypeid is given.
                bool result = WebEditionQueryProvider.WritePromoStock(this, btypeid, billNid, DBName, BillType, TypeUseruuID);
            }

            // Same paging template as GetPromoBtype, but rows are numbered by PromoStock.nid only,
            // products are joined on Pid, and qty is always storaqty, with null read as 0.
            string strSql = OpenObject(@"function PromoStocklist(@btypeid varchar(18),
                                        @startPage int,
                                        @endPage int,
                                        @Bnid varchar(18)
                                        ) returns table
                                        as
                                        return
		                                 Select RowNumber =ROW_NUMBER() OVER(ORDER BY  PromoStock.nid),PromoStock.*,ptype.pnname,ptype.py,ptype.spec,ptype.Brand,ptype.Specifications,ptype.Weight,ptype.ptn,ptype.barcode,ptype.unit,ptype.B_PCL,ptype.S_PCL,ptype.MinPrice,ptype.sortName,ptype.sortid,ptype.sort,ptype.iprice,ptype.Blue_iprice,ptype.Red_iprice,ptype.ITaxrate,ptype.oprice,ptype.disrate,ptype.MemPrice,isnull(storaqty,0) as qty,ptype.type,ptype.pq,[MemPrice1],[MemPrice2],[MemPrice3],[MemPrice4] ,(select top 1 nameC from BType where bnid = PromoStock.btypeid) as nameC,ptype.sortps,ISNULL(bpylist.py,'') as btypepy,ptype.BZQ_No,ptype.pname from PromoStock left join ptype on ptype.pnid=PromoStock.Pid 
                              left join(select Max(bpy) as bpy,PromoStock.nid  from     (SELECT PromoStock.nid,cast(BType.py as Nvarchar(max)) as bpy from Ba left join BType on Ba.btypeid=BType.bnid left join PromoStock on Ba.NBID=PromoStock.nid where Ba.BILLNID=@Bnid union all (SELECT PromoStock.nid,cast(BType.py as Nvarchar(max )) as bpy from Ba left join BType on Ba.btypeid=BType.bnid left join PromoStock on Ba.NBID=PromoStock.nid where Ba.BILLNID=@Bnid order by py FOR XML PATH('') )) as extend1 group by PromoStock.nid) bpylist on bpylist.nid=PromoStock.nid                            
									 where PromoStock.BillType='@' and BillOverState='False' order by PromoStock.nid
                                        ;

                                        select * From PromoStocklist(@btypeid,@startPage,@endPage,@Bnid)
                                         where (cast(@startPage as bigint) <> 0 and cast(@endPage as bigint) <> 0 AND RowNumber   between @startPage and @endPage )  

									 or ( cast(@startPage as bigint) = 0 and cast(@endPage as bigint) = 0 ) or   (cast(@startPage as bigint) = 0 and cast(@endPage as bigint) <> 0 AND RowNumber <=@endPage )  or  (cast(@startPage as bigint) <> 0 and cast(@endPage as bigint) = 0  AND RowNumber >=@startPage )
        
                                        ");



            // The slot layout matches GetPromoBtype: escaped btypeid, the row window, billNid,
            // BillType and TypeUseruuID, with slot 6 left unset.
            object[] objStrSql = SqlHelper.ExecuteObjs(7);
            objStrSql[0] = EscapeLiteral(btypeid);
            objStrSql[1] = page + 1;
            objStrSql[2] = page + pagesize;
            objStrSql[3] = EscapeLiteral(billNid);
            objStrSql[4] = EscapeLiteral(BillType);
            objStrSql[5] = EscapeLiteral(TypeUseruuID);

            string strSql2 = SqlHelper.StringRplace(strSql, objStrSql);

            string strSqlCount = OpenObject(@"select count(*) from PromoStock left join ptype on ptype.pnid = PromoStock.Pid where PromoStock.BillType='@'  ");


            // count is set before the page query runs and covers PromoStock rows joined to ptype
            // on Pid.
            count = (int.Parse)(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, strSqlCount).ToString());

            return SqlHelper.ExecuteQuery(SqlHelper.ConnectionStringLocalTransaction(DBName), CommandType.Text, strSql2).Tables[0];
        }

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a quoted SQL literal; null is
        /// returned as null and not turned into an empty string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
