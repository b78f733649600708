/*
 * Builds paged SQL queries for item, stock balance and employee lists from a request holding an
 * encoded data source, account database, optional stock ID and keyword. Each method joins five
 * fragments: a column list with a windowed total, the text from GetParmPublic, a fixed FROM and
 * WHERE, one optional filter clause, and an ORDER BY with OFFSET/FETCH paging. Filter values and
 * paging are bound as parameters in one dictionary. The data source and account name are decoded
 * just before DbHelperSQL.GetDataList runs the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model.JsonClass;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// PDA接口事实层v17.0
    /// </summary>
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 获取品类列表
        /// </summary>
        /// <param name="Model">PDA写的接收授权</param>
        /// <param name="count">总条数</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public override DataTable GetPtypeList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            string sql = ""; //SQL
            string Multi_3 = "";
            // GetParmPublic receives the data source and account database still encoded, with an
            // empty alias prefix, and its text is placed right after the column list, before FROM.
            string str_10 = base.GetParmPublic(Model.cDBSource, "", "", Model.Acct_DB);
            // A null or empty cStockID adds no filter, and "0" also means every stock.
            if (!string.IsNullOrEmpty(Model.cStockID))
            {
                if (Model.cStockID == "0")
                {
                    Multi_3 = "";
                }
                else
                {
                    Multi_3 = " and cGid = @cStockID ";
                }
            }
            // A keyword replaces any stock clause set above instead of adding to it, so the rows
            // are filtered by code or name only. For example, "A1" matches "XA1" and "A10".
            if (!string.IsNullOrWhiteSpace(Model.keyword))
            {
                Multi_3 = " and (cInvCode LIKE '%' + @keyword + '%' OR cInvName LIKE '%' + @keyword + '%')";
            }
            string[] str = new string[5];
            // COUNT() OVER() is evaluated before OFFSET/FETCH, so every returned row carries the
            // total number of matching rows, not the page length.
            str[0] = " select count(cInvCode) over() [TotalCount],cInvCode,cInvName,cInvStd,cComUnitName,cInvPrice,cInvDefine1,cComUnitCode";
            str[1] = str_10;
            str[2] = " from  pda_viewInventory WHERE CJobIntrID > 0 ";
            str[3] = Multi_3;
            // pageIndex is 1-based: pageIndex 3 with pageSize 20 skips 40 rows and returns rows 41
            // to 60, while pageIndex 1 skips none.
            str[4] = " ORDER BY iInventorySN OFFSET (@pageIndex - 1) * @pageSize ROW FETCH NEXT @pageSize ROW only";
            sql = string.Concat(str);
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("cInvCode", true);
            dic.Add("pageIndex", pageIndex);
            dic.Add("pageSize", pageSize);
            // A null cStockID or keyword is bound as an empty string.
            dic.Add("cStockID", Model.cStockID ?? "");
            dic.Add("keyword", Model.keyword ?? "");
            // The data source is decoded with the inherited decodeString, and the account database
            // with EncryptionHelper.decodeString.
            return DbHelperSQL.GetDataList(decodeString(Model.cDBSource), sql, EncryptionHelper.decodeString(Model.Acct_DB), dic);
        }
        /// <summary>
        /// 获取库存商品明细
        /// </summary>
        /// <param name="Model">PDA写的接收授权</param>
        /// <param name="count">总条数</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public override DataTable GetStockList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            string str_10 = "";
            str_10 += base.GetParmPublic(Model.cDBSource, "sti.", "", Model.Acct_DB);
            string Multi_4 = "";
            string sql = "";
            // Unlike GetPtypeList, a null or empty cStockID is not skipped. Any value other than
            // "0" adds the stock filter, and a null is then bound as an empty string.
            if (Model.cStockID == "0")
            {
                Multi_4 = "";
            }
            else
            {
                Multi_4 = " and (sti.cgid = @cStockID) ";
            }
            if (!string.IsNullOrEmpty(Model.keyword))
            {
                Multi_4 = " and (sti.cinvcode LIKE '%' + @keyword + '%' OR pp.cInvName LIKE '%' + @keyword + '%')";
            }
            string[] str = new string[5];
            // The balance quantity becomes text with ".00" removed, so 12.00 gives "12" while
            // 12.50 stays "12.50".
            str[0] = " select count(sti.cinvcode) over() [TotalCount],REPLACE(convert(varchar(50),sti.iquantity),'.00','') as cinvm_defined7";
            str[1] = str_10;
            // The WHERE test on pp.cInvIsBarcode drops balances that have no matching item row,
            // even though the join is a left join.
            str[2] = " FROM dbo.CInventoryBal sti left join pda_viewInventory pp on sti.cinvcode= pp.cinvcode WHERE pp.cInvIsBarcode = 1 ";
            str[3] = Multi_4;
            // The largest quantities come first, and paging works as in GetPtypeList.
            str[4] = " ORDER BY iQuantity desc OFFSET (@pageIndex - 1) * @pageSize ROW FETCH NEXT @pageSize ROW only";
            sql = String.Concat(str);
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("cInvCode", true);
            dic.Add("pageIndex", pageIndex);
            dic.Add("pageSize", pageSize);
            dic.Add("cStockID", Model.cStockID ?? "");
            dic.Add("keyword", Model.keyword ?? "");
            return DbHelperSQL.GetDataList(decodeString(Model.cDBSource), sql, EncryptionHelper.decodeString(Model.Acct_DB), dic);
        }
        /// <summary>
        /// 获取员工列表
        /// </summary>
        /// <param name="Model">PDA写的接收授权</param>
        /// <param name="count">总条数</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public override DataTable GetEmployeeList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            string str_11 = "";
            str_11 += base.GetParmPublic(Model.cDBSource, "ppl.", "", Model.Acct_DB);
            string Multi_4 = "";
            string sql = "";
            if (Model.cStockID == "0")
            {
                Multi_4 = "";
            }
            else
            {
                // Any cStockID other than "0" is compared with ppl.cPersonPWD, not with a stock
                // column.
                Multi_4 = " and ppl.cPersonPWD = @cStockID ";
            }
            if (!string.IsNullOrEmpty(Model.keyword))
            {
                Multi_4 = " and (ppl.cpersoncode LIKE '%' + @keyword + '%' OR ppl.cpersonname LIKE '%' + @keyword + '%')";
            }
            string[] str = new string[5];
            str[0] = " select count(ppl.cpersoncode) over() [TotalCount],ppl.cpersoncode,ppl.cpersonname";
            str[1] = str_11;
            // Only people whose cPersonRemark contains this literal text are listed.
            str[2] = " FROM dbo.cFuncPerson ppl where ppl.cPersonRemark like '%二维码%' ";
            str[3] = Multi_4;
            str[4] = " ORDER BY ppl.iPersonSN OFFSET (@pageIndex - 1) * @pageSize ROW FETCH NEXT @pageSize ROW only";
            sql = String.Concat(str);
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("cInvCode", true);
            dic.Add("pageIndex", pageIndex);
            dic.Add("pageSize", pageSize);
            dic.Add("cStockID", Model.cStockID ?? "");
            dic.Add("keyword", Model.keyword ?? "");
            return DbHelperSQL.GetDataList(decodeString(Model.cDBSource), sql, EncryptionHelper.decodeString(Model.Acct_DB), dic);
        }
    }
}
