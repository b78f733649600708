/*
 * Serves a goods stock report, a single goods lookup and the clearing of alarm settings by
 * building T-SQL text and running it through DbHelperSQL against the database named by DBName.
 * GetPtypeStock turns the optional date, customer and employee arguments into one condition string
 * and splices it into a UNION ALL batch over several stock sources. It then drops #ReportStockInfo
 * if it exists, runs the insert and stock batches, counts the rows and returns one page of them.
 * Caller text goes into the SQL inside quoted literals, with each single quote doubled.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;

    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of #ReportStockInfo and sets count, by reference, to that table's total
        /// row count before paging.
        /// </summary>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Collects conditions that each begin with " and ", so the string can follow WHERE
            // 1=1; a null or empty argument adds nothing. For example, cusid ab'c alone gives "
            // and a.cusid='ab''c'".
            string str = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                // Doubling quotes keeps the value inside its literal. Every branch below aliases
                // its header table as a and ptype as e, so this one string fits each branch.
                str = str + string.Format(" and a.billdate>='{0}'", StartTime.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                str = str + string.Format(" and a.billdate<='{0}'", EndTime.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                str = str + string.Format(" and a.cusid='{0}'", cusid.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(empid))
            {
                str = str + string.Format(" and e.empid='{0}'", empid.Replace("'", "''"));
            }
            // Dropping any existing copy first lets the SELECT INTO below create the table again.
            builder.Append("IF OBJECT_ID('TempDB..#GoodsTypeStockInfo')IS NOT NULL DROP TABLE #GoodsTypeStockInfo ");
            // Only this first branch carries INTO; the branches after each UNION ALL add their
            // rows to it. The MaterialsType letter records which stock table a row came from.
            builder.Append("SELECT DISTINCT e.id as typeid,ptid AS GoodsId,'w' AS MaterialsType,'' AS ProcessId INTO #GoodsTypeStockInfo FROM ptypestock AS w LEFT OUTER JOIN ptype AS e ON e.ptid=w.typeid ");
            // The joins are LEFT OUTER, so with no filter every stock row is kept. Once a filter
            // is given, rows with no matching header or ptype row compare against NULL, fail the
            // condition and are dropped.
            builder.Append("LEFT OUTER JOIN stockrec AS b ON b.id=w.billid and b.typeid=w.soucetypeid and b.beclose=1 LEFT OUTER JOIN stockin AS a ON a.sid=b.infid WHERE 1=1 " + str);
            builder.Append("UNION ALL ");
            builder.Append("SELECT DISTINCT e.id as typeid,ptid AS GoodsId,'x' AS MaterialsType,'' AS ProcessId FROM ptypestock AS x LEFT OUTER JOIN ptype AS e ON e.ptid=x.typeid ");
            // The join to selfcheck also requires the stock row's soucetypeid to equal 9101; other
            // rows get NULL header columns.
            builder.Append("LEFT OUTER JOIN selfcheck AS b ON b.sid=x.billid and x.soucetypeid=9101 LEFT OUTER JOIN groupstockin AS a ON a.gsid=b.inauxid WHERE 1=1 " + str);
            builder.Append("UNION ALL ");
            // This is the only branch that fills ProcessId, taking it from fachstock.fachid; the
            // others leave it as an empty string.
            builder.Append("SELECT DISTINCT e.id as typeid,ptid AS GoodsId,'f' AS MaterialsType,y.fachid AS ProcessId FROM fachstock AS y LEFT OUTER JOIN ptype AS e ON e.ptid=y.typeid ");
            builder.Append("LEFT OUTER JOIN sendclothes AS b ON b.id=y.billid LEFT OUTER JOIN sendorder AS a ON a.id=b.sdoid WHERE 1=1 " + str);
            builder.Append("UNION ALL ");
            builder.Append("SELECT DISTINCT e.id as typeid,ptid AS GoodsId,'g' AS MaterialsType,'' AS ProcessId FROM ptypestock AS z LEFT OUTER JOIN ptype AS e ON e.ptid=z.typeid ");
            builder.Append("LEFT OUTER JOIN pgrecord AS b ON b.pid=z.billid LEFT OUTER JOIN purprdorder AS a ON a.gdid=b.pdid WHERE 1=1 " + str);
            builder.Append("UNION ALL ");
            builder.Append("SELECT DISTINCT e.id as typeid,ptid AS GoodsId,'a' AS MaterialsType,'' AS ProcessId FROM cusordfitstock AS s LEFT OUTER JOIN ptype AS e ON e.ptid=s.typeid ");
            builder.Append("LEFT OUTER JOIN cusfitreorder AS b ON b.id=s.billid LEFT OUTER JOIN cusfitrerec AS a ON a.id=b.croid WHERE 1=1 " + str);
            builder.Append("UNION ALL ");
            builder.Append("SELECT DISTINCT e.id as typeid,ptid AS GoodsId,'z' AS MaterialsType,'' AS ProcessId FROM cusrcvstock AS p LEFT OUTER JOIN ptype e ON e.ptid=p.typeid ");
            // The date, customer and employee filter is appended to every branch of the union.
            // Each branch ends at WHERE 1=1 followed by that condition.
            builder.Append("LEFT OUTER JOIN cusrcvrec AS b ON b.id=p.billid LEFT OUTER JOIN cusreceive AS a ON a.id=b.crid WHERE 1=1 " + str);
            builder.Append("UNION ALL ");
            builder.Append("SELECT DISTINCT e.id as typeid,ptid AS GoodsId,'b' AS MaterialsType,'' AS ProcessId FROM cusbordstock AS q LEFT OUTER JOIN ptype AS e ON e.ptid=q.typeid ");
            builder.Append("LEFT OUTER JOIN cusborrec AS b ON b.id=q.billid LEFT OUTER JOIN cusborreinit AS a ON a.id=b.croobid WHERE 1=1 " + str);
            // Reads the collected rows back, grouped by source letter through the ORDER BY.
            builder.Append("SELECT * FROM #GoodsTypeStockInfo ORDER BY MaterialsType ");
            builder.Append(") ");
            builder.Append(") ");
            StringBuilder builder2 = new StringBuilder();
            // Yields 1 when #ReportStockInfo exists and 0 otherwise. The result is compared as
            // text, so only the string "1" leads to the drop.
            string str3 = "SELECT CASE WHEN OBJECT_ID('TempDB..#ReportStockInfo') IS NULL THEN 0 ELSE 1 END";
            string str2 = Convert.ToString(DbHelperSQL.GetSingle(str3, DBName, 0));
            if (str2 == "1")
            {
                builder2 = new StringBuilder();
                builder2.Append("DROP TABLE #ReportStockInfo ");
                DbHelperSQL.ExecuteSql(builder2.ToString(), DBName);
            }
            // Fills the report layout. Apart from the columns it selects by name, every column is
            // a constant: zero, an empty string, NULL or a fixed cast.
            builder2 = new StringBuilder();
            builder2.Append(") ");
            builder2.Append(" INSERT INTO #ReportStockInfo ");
            builder2.Append(" SELECT ProdID,storagename,desciption,named,0 AS taxrate,Type,Remark");
            builder2.Append(",0 AS StockQuantity,0 AS RemainQuantity,0 AS NumQuantity");
            builder2.Append(",0 AS BillTotal,0 AS BillPtotal");
            builder2.Append(",0 AS TaxInAmount,0 AS TaxOutAmount, Category, CategoryArray, 0 AS typeCount");
            builder2.Append(",-1 AS ClassType,0 AS receivFlag,-1 AS WarnType,0 AS PriceType,0 AS ptotal");
            builder2.Append(",0 AS operate,'' AS operatype,0 AS typeid,0 AS ztotal,0 AS balance");
            builder2.Append(",cateCount,clsArray,0 AS iscstore");
            builder2.Append(",'' AS tyepnames");
            builder2.Append(",0 AS taxnum,0 AS CostNumber,0 AS CostOutNumber,0 AS AdjustAmount,0 AS AdjustTax,CAST(0.000 AS DECIMAL(18,3)) AS initquantity");
            builder2.Append(",CAST(0.000000 AS DECIMAL(18,6)) AS initamount,mosdate,'1998-01-01 00:00:00.000' AS BalanceDate,0 AS typetypeid");
            builder2.Append(",mosdatenum ");
            builder2.Append(",0 AS MinusInAmount,0 AS MinusOutAmount,0 AS volume,0 AS InAmount,0 AS InQuantity,0 AS OutAmount,0 AS OutQuantity,0 AS OutDelAmount,'' AS fchange,NULL AS ProdNumber ");
            builder2.Append(",0 AS isproduct,NULL AS ProductNumber,0 AS ymtotal,NULL AS ppvol,0 AS acttotal,NULL AS billarrive ");
            builder2.Append(",0 taxvol,NULL AS Price, NULL AS input,NULL AS output,NULL AS InSave,NULL AS OutSave,0 AS safe,'' AS ptparent ");
            builder2.Append(",CreateTime,0 AS Ptaxamount,0 AS Pamount,0 AS cstorecodeflag,0 AS balancenum,0 AS TaxBalanceNum,NULL AS TaxPrice,0 AS pvol ");
            builder2.Append(",CreateTime AS Allday,MaterialsType,ProcessId,isminus=0 ");
            // Marks a row as expandable only when it has more than one category: a cateCount of 2
            // gives isopen 1, and a cateCount of 1 or 0 gives 0.
            builder2.Append(",isopen=CASE WHEN cateCount>1 THEN 1 ELSE 0 END ");
            builder2.Append(",0 as orderby,0 as pptotal ");
            DbHelperSQL.ExecuteSql(builder2.ToString(), DBName);
            // SET NOCOUNT ON prefixes the stock batch; the result set that Query returns here is
            // not used.
            string sql = "SET NOCOUNT ON " + builder.ToString();
            DbHelperSQL.Query(sql, DBName);
            string query = "SELECT COUNT(*) FROM #ReportStockInfo";
            DataTable table = DbHelperSQL.Query(query, DBName).Tables[0];
            // Takes the total from the first cell of the COUNT(*) result.
            count = Convert.ToInt32(table.Rows[0][0].ToString());
            // Selects rows by IdentityID range: pageSize 20 and page 3 give IdentityID > 40 and <=
            // 60. A page of 0 or less gives a range at or below zero.
            string[] strArray = new string[5];
            strArray[0] = "DECLARE @pageSize INT=";
            strArray[1] = pageSize.ToString();
            strArray[2] = " DECLARE @page INT=";
            strArray[3] = page.ToString();
            strArray[4] = " SELECT * FROM #ReportStockInfo WHERE IdentityID>@pageSize*(@page-1) AND IdentityID<=@pageSize*@page ";
            query = string.Concat(strArray);
            table = DbHelperSQL.Query(query, DBName).Tables[0];
            return table;
        }

        /// <summary>
        /// Left joins keep a goods row even when it has no storage or class. A goods item linked to
        /// several storages comes back once per storage, with its name in wname and the class name
        /// aliased as ptclsid.
        /// </summary>
        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // A null typeId is treated as an empty string, and its quotes are doubled before it
            // goes into the literal.
            string sql = string.Format(@"SELECT p.*,c.typename AS ptclsid,w.wname
FROM ptype p 
LEFT JOIN ptypestorage t ON p.ptid=t.typeid 
LEFT JOIN storages w ON w.sid=t.sgid
LEFT JOIN ptype_clsid AS c ON c.ptid=p.ptid
WHERE p.id='{0}'", (typeId ?? string.Empty).Replace("'", "''"));
            return DbHelperSQL.Query(sql, DBName).Tables[0];
        }

        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // Has no WHERE clause, so it removes every row of ptypealarmset.
            string sql = "DELETE ptypealarmset";
            // Returns true only when ExecuteSql reports a positive count, so an already empty
            // table gives false.
            return (DbHelperSQL.ExecuteSql(sql, DBName) > 0);
        }
    }
}
