/*
 * Builds paged list queries for goods, warehouses and employees. Each method joins resource text
 * fragments with a limit clause from GetLimitTable, a category or keyword filter from the request
 * model, and fixed framing text. It then runs the SQL on the model's database, passing the page
 * index and page size as named values. The three methods share one shape and differ only in their
 * fragments and GetLimitTable arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
         //获取商品列表
    public override DataTable GetPtypeList(Model.JsonClass.PBSGetObject Model, ref int count, int pageSize, int pageIndex)
    {
        string strSql = "";

        // ztSql starts as the default filter and keeps it only when neither a category nor a
        // keyword applies.
        string ztSql = StringResources.GetString(35630);
        string rightSql = "";
        // Concatenating onto the empty string leaves just the GetLimitTable result, which goes
        // between the first two framing fragments of the final SQL.
        rightSql = string.Concat(rightSql, this.GetLimitTable(Model.DbName, StringResources.GetString(4292255), StringResources.GetString(4634144), Model.LoginName));
        // A null or empty SortTypeID keeps the default filter. A value equal to the one tested
        // below swaps in another fixed fragment instead of a category filter.
        if (!string.IsNullOrEmpty(Model.SortTypeID))
        {
            if (Model.SortTypeID == StringResources.GetString(4634161))
            {
                ztSql = StringResources.GetString(4634168);
            }
            else
            {
                // SortTypeID appears twice in the category filter, between three fixed fragments.
                string[] ztAsArray = { StringResources.GetString(4634187), Model.SortTypeID, StringResources.GetString(4634220), Model.SortTypeID, StringResources.GetString(4634253) };
                ztSql = string.Concat(ztAsArray);
            }
        }

        // Because of Trim, a keyword of only spaces counts as none here. The untrimmed keyword is
        // still what goes into the SQL.
        if (!string.IsNullOrEmpty(Model.keyword.Trim()))
        {
            string[] searchAry = new string[]
            {
                StringResources.GetString(4634296), Model.keyword,
                StringResources.GetString(4634375), Model.keyword,
                StringResources.GetString(4634424), Model.keyword,
                StringResources.GetString(4634473), Model.keyword,
                StringResources.GetString(4634522), Model.keyword,
                StringResources.GetString(4606665)
            };
            // The keyword filter replaces ztSql outright, so when both a category and a keyword
            // are given, the category filter is dropped.
            ztSql = string.Concat(searchAry);
        }

        string[] storageAry = new string[]
        {
            StringResources.GetString(4634563), rightSql, StringResources.GetString(4634809), ztSql, StringResources.GetString(4634844)
        };
        // The final text is fragment, limit clause, fragment, filter, fragment, in that order.
        strSql = string.Concat(storageAry);

        // Paging reaches the helper as named values, not as part of the SQL text. The first value
        // is true when the configured constant is non-zero.
        Dictionary<string, object> outCountParams = new Dictionary<string,object>();
        outCountParams.Add(StringResources.GetString(28677), IntConstants.Get(254980) != 0);
        outCountParams.Add(StringResources.GetString(28702), pageIndex);
        outCountParams.Add(StringResources.GetString(28723), pageSize);

        // A new DataTable is handed to the helper on each call.
        return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(strSql), new DataTable(), outCountParams);
    }
    
    //获取仓库列表
    public override DataTable GetStockList(Model.JsonClass.PBSGetObject Model, ref int count, int pageSize, int pageIndex)
    {
        string rightSql = "";
        rightSql = string.Concat(rightSql, this.GetLimitTable(Model.DbName, StringResources.GetString(4292183), StringResources.GetString(4440995), Model.LoginName));
        string ztSql = StringResources.GetString(35630);
        string strSql = "";
        // Unlike GetPtypeList, SortTypeID is not checked for empty first. A null or empty value
        // fails the equality test and takes the category branch, where string.Concat treats null
        // as an empty string.
        if (Model.SortTypeID == StringResources.GetString(4634161))
        {
            ztSql = StringResources.GetString(4634168);
        }
        else
        {
            string[] ztAsArray = { StringResources.GetString(4634883), Model.SortTypeID, StringResources.GetString(4634912), Model.SortTypeID, StringResources.GetString(4634941) };
            ztSql = string.Concat(ztAsArray);
        }

        // No Trim is done here, so a keyword of only spaces still triggers the search filter.
        if (!string.IsNullOrEmpty(Model.keyword))
        {
            // Three keyword slots here, against five for goods, and this filter also replaces any
            // category filter.
            string[] searchAry = {
                StringResources.GetString(4634982), Model.keyword,
                StringResources.GetString(4635065), Model.keyword,
                StringResources.GetString(4635120), Model.keyword,
                StringResources.GetString(4635175) };
            ztSql = String.Concat(searchAry);
        }

        string[] myArray1 = { StringResources.GetString(4635186), rightSql, StringResources.GetString(4635309), ztSql, StringResources.GetString(4635348) };
        strSql = String.Concat(myArray1);

        Dictionary<string, object> outCountParams = new Dictionary<string,object>();
        outCountParams.Add(StringResources.GetString(28677), IntConstants.Get(255068) != 0);
        outCountParams.Add(StringResources.GetString(28702), pageIndex);
        outCountParams.Add(StringResources.GetString(28723), pageSize);

        return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(strSql), new DataTable(), outCountParams);
    }

    //获取员工列表
    public override DataTable GetEmployeeList(Model.JsonClass.PBSGetObject Model, ref int count, int pageSize, int pageIndex)
    {
        string rightSql = "";
        rightSql = string.Concat(rightSql, this.GetLimitTable(Model.DbName, StringResources.GetString(4292149), StringResources.GetString(4440995), Model.LoginName));
        string ztSql = StringResources.GetString(35630);
        string strSql = "";
        if (Model.SortTypeID == StringResources.GetString(4634161))
        {
            ztSql = StringResources.GetString(4634168);
        }
        else
        {
            // Shares its middle fragment with GetStockList but has its own opening and closing
            // fragments.
            string[] ztAsArray = { StringResources.GetString(4635998), Model.SortTypeID, StringResources.GetString(4634912), Model.SortTypeID, StringResources.GetString(4636029) };
            ztSql = string.Concat(ztAsArray);
        }

        if (!string.IsNullOrEmpty(Model.keyword))
        {
            // The first search fragment is the same one GetPtypeList uses.
            string[] searchAry = {
                StringResources.GetString(4634296), Model.keyword,
                StringResources.GetString(4636068), Model.keyword,
                StringResources.GetString(4636117), Model.keyword,
                StringResources.GetString(282417) };
            ztSql = String.Concat(searchAry);
        }

        // Uses the same middle fragment as GetStockList, with its own outer fragments.
        string[] myArray1 = { StringResources.GetString(4636166),
                            rightSql,
                            StringResources.GetString(4635309),
                            ztSql,
                            StringResources.GetString(4636312) };
        strSql = String.Concat(myArray1);

        Dictionary<string, object> outCountParams = new Dictionary<string,object>();
        outCountParams.Add(StringResources.GetString(28677), IntConstants.Get(255260) != 0);
        outCountParams.Add(StringResources.GetString(28702), pageIndex);
        outCountParams.Add(StringResources.GetString(28723), pageSize);

        // Same execution path and paging values as the other two lists.
        return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(strSql), new DataTable(), outCountParams);
    }
    }

}
