/*
 * Builds and runs one paged search over rows from T_XSBD01 and T_XSTH01 that have DocState 1 and
 * one of the listed DocCode values, joined to customer, inventory, warehouse and stock-tracking
 * data. The method turns the Query_BillCheck fields into SQL filter fragments. string.Format
 * places them into a two-statement batch. The first statement counts all matching rows, and the
 * second returns one page numbered by BillDate. An earlier table-metadata lookup only chooses the
 * tMemo expression. The count goes out through the ref parameter, and the page is the return
 * value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns rows start+1 through start+length of the filtered result and sets count to the
        /// total number of matching rows, ignoring paging. Non-empty BillDate1, BillDate2, Ctype1
        /// and Ctype2 must parse as dates, otherwise Convert.ToDateTime throws FormatException
        /// before any query runs.
        /// </summary>
        public override DataTable GetBillCheckSourceList(int start, int length, ref int count, Model.Web_Query.Query_BillCheck qbc, string DBName)
        {
            // Filters for the page statement's outer WHERE ({1}). The next variable holds the same
            // filters for the count statement ({0}), except that each takes its sign list from its
            // own variable.
            string attachmentSQL = "";
            string attachmentSQLCountSql = "";
            // Despite its name, this holds filters placed at {2}, inside both UNION ALL branches
            // of both statements. It therefore limits documents by DocDate and SalesCode before
            // any join.
            string orderBy = "";
            string memoPrefix = "";
            object obj;
            DataTable dt;
            string t;
            string t2;
            // con and fzy hold the same value, as do @for and gae. All are yyyy-MM-dd text or
            // empty when the input is empty.
            string con = string.IsNullOrEmpty(qbc.BillDate1) ? "" : Convert.ToDateTime(qbc.BillDate1).ToString("yyyy-MM-dd");
            string @for = string.IsNullOrEmpty(qbc.BillDate2) ? "" : Convert.ToDateTime(qbc.BillDate2).ToString("yyyy-MM-dd");
            string fzy = string.IsNullOrEmpty(qbc.BillDate1) ? "" : Convert.ToDateTime(qbc.BillDate1).ToString("yyyy-MM-dd");
            string gae = string.IsNullOrEmpty(qbc.BillDate2) ? "" : Convert.ToDateTime(qbc.BillDate2).ToString("yyyy-MM-dd");
            // Ctype1 and Ctype2 are read as dates here and bound the DocDate range. They are
            // separate from Ctype, which is the sign list further down.
            string gak = string.IsNullOrEmpty(qbc.Ctype1) ? "" : Convert.ToDateTime(qbc.Ctype1).ToString("yyyy-MM-dd");
            string gaq = string.IsNullOrEmpty(qbc.Ctype2) ? "" : Convert.ToDateTime(qbc.Ctype2).ToString("yyyy-MM-dd");
            string text;
            // The result is handed to the final query call together with the command text, which
            // refers to @BillDate1, @BillDate2, @Ctype1, @Ctype2 and @BillNo. Writing "" + BillNo
            // turns a null number into an empty string.
            obj = PubSqlHelper.GetBillCheckSourceSql(con, @for, fzy, gae, gak, gaq, "" + qbc.BillNo + "", "" + qbc.BillNo + "");
            dt = DbHelperSQL.GetDataTable(DbHelperSQL.CreateDataBaseConnect("8.3SP2", DBName), "EXEC sp_help 'T_XSZPD01'");
            // This reads the column metadata of T_XSZPD01. When the eighth column has length 512,
            // the bill-number prefix uses ',' and otherwise ';'. The prefix is placed before the
            // tMemo column of the page query only, so the page and the count can differ in text.
            if (dt.Rows.Count > 7)
            {
                if (!string.IsNullOrEmpty(dt.Rows[6]["Length"].ToString()))
                {
                    if (string.Equals(dt.Rows[7]["Length"].ToString(), "512"))
                    {
                        memoPrefix += " tab.ordernumber+','+";
                    }
                    else
                    {
                        memoPrefix += " tab.ordernumber+';'+";
                    }
                }
            }
            // Applied only when both ends are given, so a single date adds no filter. tab.BillDate
            // is varchar style 23 (yyyy-mm-dd), and that text sorts in date order, so BETWEEN on
            // strings still selects the right range.
            if (!string.IsNullOrEmpty(qbc.BillDate1) && !string.IsNullOrEmpty(qbc.BillDate2))
            {
                attachmentSQLCountSql += " AND tab.BillDate BETWEEN @BillDate1 AND @BillDate2 ";
                attachmentSQL += " AND tab.BillDate BETWEEN @BillDate1 AND @BillDate2 ";
            }
            if (!string.IsNullOrEmpty(qbc.Ctype1) && !string.IsNullOrEmpty(qbc.Ctype2))
            {
                // Uses the raw DocDate column, because this fragment sits inside the union
                // branches where the BillDate alias does not exist yet.
                orderBy += " AND DocDate BETWEEN @Ctype1 AND @Ctype2 ";
            }
            if (!string.IsNullOrEmpty(qbc.BillNo))
            {
                // OrderNumber is the BillNumber column renamed in the union, so this is an exact
                // bill-number match.
                attachmentSQLCountSql += " AND tab.OrderNumber = @BillNo ";
                attachmentSQL += " AND tab.OrderNumber = @BillNo ";
            }
            if (!string.IsNullOrEmpty(qbc.PartID))
            {
                // Each comma-separated name is quoted and any quote inside it is doubled. For
                // example, A,B'C becomes 'A','B''C'. Items are not trimmed, so "A, B" looks for '
                // B' with its leading space, and ",," yields empty-string entries.
                string s = qbc.PartID;
                char[] separator = new char[]
                {
                    ','
                };
                List<string> list = s.Split(separator).ToList<string>();
                for (int i = 0; i < list.Count; i++)
                {
                    list[i] = "'" + list[i].Replace("'", "''") + "'";
                }
                t = string.Join(",", list);
                attachmentSQLCountSql += " AND (cu.cshortname in (" + t + "))";
                attachmentSQL += " AND (cu.cshortname in (" + t + "))";
            }
            if (!string.IsNullOrEmpty(qbc.ProductID))
            {
                // Same quoting as the customer list, applied to product short names.
                string s2 = qbc.ProductID;
                char[] separator2 = new char[]
                {
                    ','
                };
                List<string> list2 = s2.Split(separator2).ToList<string>();
                for (int j = 0; j < list2.Count; j++)
                {
                    list2[j] = "'" + list2[j].Replace("'", "''") + "'";
                }
                t2 = string.Join(",", list2);
                attachmentSQLCountSql += " AND (pd.pshortname in (" + t2 + "))";
                attachmentSQL += " AND (pd.pshortname in (" + t2 + "))";
            }
            // Used only for the warehouse list; it is unassigned when IRowID is empty.
            string strSql;
            if (!string.IsNullOrEmpty(qbc.IRowID))
            {
                string s7 = qbc.IRowID;
                char[] separator5 = new char[]
                {
                    ','
                };
                List<string> list7 = s7.Split(separator5).ToList<string>();
                for (int num = 0; num < list7.Count; num++)
                {
                    list7[num] = "'" + list7[num].Replace("'", "''") + "'";
                }
                strSql = string.Join(",", list7);
                attachmentSQLCountSql += " AND (ck.Cfullname in (" + strSql + "))";
                attachmentSQL += " AND (ck.Cfullname in (" + strSql + "))";
            }
            if (!string.IsNullOrEmpty(qbc.ISalesID))
            {
                // Salesperson codes go into the {2} fragment, so they filter the documents inside
                // the union and affect both count and page.
                string s8 = qbc.ISalesID;
                char[] separator6 = new char[]
                {
                    ','
                };
                List<string> list8 = s8.Split(separator6).ToList<string>();
                for (int k = 0; k < list8.Count; k++)
                {
                    list8[k] = "'" + list8[k].Replace("'", "''") + "'";
                }
                orderBy += " AND (SalesCode in (" + string.Join(",", list8) + "))";
            }
            // Allowed sign values. With no Ctype, both lists stay "0,1".
            string ct = "0,1";
            string text2 = "0,1";
            if (!string.IsNullOrEmpty(qbc.Ctype))
            {
                List<string> signs = ct.Split(new char[] { ',' }).ToList<string>();
                List<string> signs2 = text2.Split(new char[] { ',' }).ToList<string>();
                List<string> selected = qbc.Ctype.Split(new char[] { ',' }).ToList<string>();
                // The requested signs are kept only if they are in the allowed list. Intersect
                // also removes duplicates. Example: "1,1,5" gives "1". If nothing matches, "-1" is
                // used so the IN list is never empty, because an empty IN () is an SQL syntax
                // error.
                List<string> common = selected.Intersect(signs).ToList<string>();
                ct = string.Join(",", common) == "" ? "-1" : string.Join(",", common);
                List<string> common2 = selected.Intersect(signs2).ToList<string>();
                text2 = string.Join(",", common2) == "" ? "-1" : string.Join(",", common2);
            }
            // ISNULL counts a missing StockProvideSign as 0. With the default "0,1", rows without
            // a sign are therefore included. ct and text2 always end up equal.
            attachmentSQLCountSql += " AND (ISNULL(pd.StockProvideSign, 0) in (" + ct + "))";
            attachmentSQL += " AND (ISNULL(pd.StockProvideSign, 0) in (" + text2 + "))";
            // The count statement repeats the page statement's joins inside a derived table, so
            // the total matches the rows that paging draws from.
            text = "SELECT COUNT(1) FROM (SELECT '' AS AuditType, tab.ordernumber as ordernumber,NULL AS BillTicket,tab.[BillDate], tab.DeptID, tab.Remark, tab.SalesID, cu.cCusName AS cufullname, ck.Cwhcode, ck.Cfullname, pd.pfullname, pd.pmodel, pd.pshortname, pd.punit, isnull(kc.boosnumb,0) as boosnumb, isnull(kc.AvaNumb,0) as AvaNumb, kc.SL AS quantity, ISNULL(kc.SL1, 0) AS SL1 FROM (SELECT * FROM (SELECT  NULL AS invids, NULL AS irowid, DocCode AS ordercode, BillNumber AS ordernumber, CONVERT(varchar(100), DocDate, 23) AS BillDate, CustomerCode AS cabbname, CustomerName AS cabbshort, SalesDeptCode AS DeptID, NULL AS iyear, NULL AS iperiod, DocMemo AS Remark, Maker AS forname, SalesCode AS SalesID,NULL AS MODIFYTIME FROM T_XSBD01 with (nolock) WHERE DocState=1 AND DocCode in (41231, 5125, 5536, 6010) {2} ";
            text += "UNION  ALL  SELECT NULL AS invids, NULL AS irowid, DocCode AS ordercode, BillNumber AS ordernumber, CONVERT(varchar(100), DocDate, 23) AS BillDate, CustomerCode AS cabbname, CustomerName AS cabbshort, SalesDeptCode AS DeptID, NULL AS iyear, NULL AS iperiod, DocMemo AS Remark, NULL AS forname, SalesCode AS SalesID,Cast(MODIFYTIME as datetime) AS MODIFYTIME FROM T_XSTH01 with (nolock) WHERE DocState=1 AND DocCode in (41233, 5127, 5538, 6012) {2} ) tab ) tab  LEFT JOIN (select cCusCode, CuDefine15, cCusShortName, cCusName, ccodetypef, cspstypef, cSPSSCSpID, cSPSSCSpCode from t_customer with (nolock)) cu  ON tab.cabbname COLLATE Chinese_PRC_CS_AS_KS_WS =cu.cCusCode LEFT JOIN t_invmassemble (nolock) bi ON bi.invids=tab.invids LEFT JOIN t_inventory pd with(nolock)  ON tab.cabbname COLLATE Chinese_PRC_CS_AS_KS_WS=pd.pShortName  LEFT JOIN ( select ck.cWhCode,ck.cWhName, ck.Cfullname,ck.CfPosition,ck.CfPosition2,ck.CfPosition3, ck.cfPosition4,ck.cfPosition5,ck.cfPosition6, ck.cfPosition7 from dbo.t_Warehouse ck)  ck  ON tab.cabbname COLLATE Chinese_PRC_CS_AS_KS_WS =ck.CfullName  left join (select iZoneID,iInvID,cBatch,AvaNumb=SUM(iQuantity),DiscountRate=SUM(DiscountRate),boosnumb=SUM(boosnumb),SL1 = SUM(SL1),SL=SUM(SL),b.cPosCode,a.ExpirationDate,a.dRDate,a.cMemo,a.PlancePrice,a.iExpiratDateCalcu,a.dVDate,ABCClass from t_stocktrackingin a with(nolock)  LEFT JOIN (SELECT cPosCode, cWhNametemp,i.iwhid FROM t_position a with(Nolock) LEFT JOIN t_warehouse i with(Nolock) ON a.cWhCode = I.cWhCode) AS b ON b.iwhid = a.cWhID where 1=1 group by a.iZoneID,a.iInvID,a.cBatch,a.cMemo,a.ExpirationDate,a.dRDate,a.PlancePrice,b.cPosCode,a.iExpiratDateCalcu,a.dVDate,ABCClass) kc on pd.pid=kc.iinvid ";
            text += " WHERE 1=1 {0} ";
            text += "   ) AS TAB ";
            // The page statement numbers rows by BillDate only, so rows with the same date are
            // numbered in an order the query does not fix.
            text += "   SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY tab.BillDate) AS RowNumber, '' AS AuditType, tab.ordernumber as ordernumber,NULL AS BillTicket,tab.[BillDate]  ,isnull(tab.DeptID,0) AS DeptID ,tab.Remark,tab.SalesID,cu.cCusName AS cufullname, ck.Cwhcode,ck.Cfullname, pd.pfullname,pd.pmodel, pd.pshortname,pd.punit, ISNULL(kc.boosnumb, 0) AS boosnumb, ISNULL(kc.AvaNumb, 0) AS AvaNumb, kc.cBatch AS lotnumb, NULL AS kcrq, NULL AS scrq, NULL AS yxq, kc.sl ";
            // memoPrefix is empty when the metadata check does not pass, and then tMemo is just
            // NULL.
            text += "   , " + memoPrefix + " NULL ";
            text += " as tMemo,ISNULL(kc.SL1, 0) AS SL1,NULL AS RN, NULL AS N, NULL AS MODIFYTIME,NULL AS Operationplan, 0 as AuxiliaryActualQty From    (SELECT * FROM (SELECT NULL AS invids, NULL AS irowid, DocCode AS ordercode, BillNumber AS ordernumber, CONVERT(varchar(100), DocDate, 23) as BillDate, CustomerCode AS cabbname, CustomerName AS cabbshort, SalesDeptCode AS DeptID, NULL AS iyear, NULL AS iperiod, DocMemo AS Remark, Maker AS forname, SalesCode AS SalesID,NULL AS MODIFYTIME FROM t_xsbd01 with (nolock) WHERE DocState = 1  AND DocCode in (41231, 5125, 5536, 6010) {2} ";
            text += "UNION  ALL  SELECT NULL AS invids, NULL AS irowid, DocCode AS ordercode, BillNumber AS ordernumber, CONVERT(varchar(100), DocDate, 23) AS BillDate, CustomerCode AS cabbname, CustomerName AS cabbshort, SalesDeptCode AS DeptID, NULL AS iyear, NULL AS iperiod, DocMemo AS Remark, NULL AS forname, SalesCode AS SalesID,Cast(MODIFYTIME as datetime) AS MODIFYTIME FROM T_XSTH01 with (nolock) ";
            text += " WHERE DocState=1 and DocCode in (41233, 5127, 5538, 6012) {2} ) tab ) tab LEFT JOIN (select cCusCode, CuDefine15, cCusShortName, cCusName, ccodetypef, cspstypef, cSPSSCSpID, cSPSSCSpCode from t_customer with (nolock)) cu  ON tab.cabbname  COLLATE Chinese_PRC_CS_AS_KS_WS =cu.cCusCode LEFT JOIN t_invmassemble  bi ON bi.invids=tab.invids LEFT JOIN t_inventory pd with(nolock)  ON tab.cabbname COLLATE Chinese_PRC_CS_AS_KS_WS=pd.pShortName LEFT JOIN  (SELECT cWhCode, cWhName, Cfullname, CfPosition, CfPosition2, CfPosition3,cfPosition4, cfPosition5, cfPosition6, cfPosition7 FROM    dbo.t_Warehouse ck) ck  ON tab.cabbname COLLATE Chinese_PRC_CS_AS_KS_WS = ck.CfullName  left join (select iZoneID,iInvID,cBatch,AvaNumb=SUM(iQuantity),DiscountRate=SUM(DiscountRate),boosnumb=SUM(boosnumb),SL1 = SUM(SL1),SL=SUM(SL),b.cPosCode,a.ExpirationDate,a.dRDate,a.cMemo,a.PlancePrice,a.iExpiratDateCalcu,a.dVDate,ABCClass from t_stocktrackingin a with(nolock)  LEFT JOIN (SELECT cPosCode, cWhNametemp,i.iwhid FROM t_position a with(Nolock) LEFT JOIN t_warehouse i with(Nolock) ON a.cWhCode = I.cWhCode) AS b ON b.iwhid = a.cWhID where 1=1 group by a.iZoneID,a.iInvID,a.cBatch,a.cMemo,a.ExpirationDate,a.dRDate,a.PlancePrice,b.cPosCode,a.iExpiratDateCalcu,a.dVDate,ABCClass) kc on pd.pid=kc.iinvid   WHERE 1=1 {1} ";
            // Restricts the output to the requested row-number window ({3} to {4}).
            text += ") AS TAB WHERE RowNumber BETWEEN {3} AND {4}";
            // Placeholder order is {0} count filters, {1} page filters, {2} document filters, {3}
            // first row, {4} last row. Example: start 20 and length 10 give BETWEEN 21 AND 30. A
            // length of 0 gives an empty page but still a count.
            string cmdText = string.Format(text, new object[]
            {
                attachmentSQLCountSql,
                attachmentSQL,
                orderBy,
                start + 1,
                length + start
            });
            // The connection name comes from the hvFieldsVouch app setting, and the context is
            // disposed by the using block after both tables are read.
            using (DbContext db = DbHelperSQL.CreateDataBaseConnect(ConfigHelper.GetAppSetting("hvFieldsVouch"), DBName))
            {
                DataTable[] dataTable;
                int? nonNullableTimeout = default(int?);
                // The batch returns two result sets. Index 0 holds the single COUNT value and
                // index 1 holds the page.
                dataTable = DbHelperSQL.GetDataTable(db, cmdText, obj, null, nonNullableTimeout, CommandType.Text);
                // COUNT(1) returns an SQL int, so the boxed value unboxes directly to int.
                count = (int)dataTable[0].Rows[0][0];
                return dataTable[1];
            }
        }
    }
}
