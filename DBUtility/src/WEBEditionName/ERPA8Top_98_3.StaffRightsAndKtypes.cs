/*
 * Serves paged, filtered lookup lists of positions, employee types, departments and Ktype records
 * from the database named by DBName, plus one Ktype update. Each list method builds a string of
 * extra SQL conditions, each starting with AND, from the request and opens a read context. It runs
 * a count query with those conditions to fill the ref total, then fetches one page using the same
 * conditions and the same anonymous parameter object. The position, employee-type and department
 * lists share an optional rights check that can return an empty table before anything is counted.
 * Every method disposes its context in a finally block, so early returns and exceptions still
 * release it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
using Dapper;
using log4net;
using Newtonsoft.Json;
using System.IO.Compression;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 :BaseWEBEditionName
    {

        /// <summary>
        /// 获取职务数据【查询权限】
        /// </summary>
        public DataTable GetAtypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            string searchRule = "";

            // When search text is given, the name is matched anywhere inside it. Otherwise the
            // name is matched with LIKE against the same parameter, which then matches every name.
            if (string.IsNullOrEmpty(data.searchRule) == false)
            {
                searchRule = searchRule + " AND a.ATypeName LIKE '%'+@searchRule+'%'";
            }
            else
            {
                searchRule = searchRule + " AND a.ATypeName LIKE @searchRule";

                // The role exclusions apply only when no search text is given. A userLogin other
                // than "1" to "4", including null or empty, adds no exclusion.
                if (data.userLogin == "1")
                {
                    searchRule = searchRule + " AND a.ATypeName NOT IN ('总经理','管理者代表','行政人事主管','行政主管','董事长','店长')";
                }
                else if (data.userLogin == "2")
                {
                    searchRule = searchRule + " AND a.ATypeName NOT IN('门店主管','会计主管','出纳','会计','收银员','门店总监','门店店长','镇区经理','门店会计主管','门店会计','门店导购')";
                }
                else if (data.userLogin == "3")
                {
                    searchRule = searchRule + " AND a.ATypeName NOT IN('门店主管','收银员','门店出纳','门店总监','门店店长','镇区经理','门店会计主管','门店会计','门店导购')";
                }
                else if (data.userLogin == "4")
                {
                    searchRule = searchRule + " AND a.ATypeName NOT IN('商品经理','营业员')";
                }
            }

            DbContext DBA = DbStart(DBConcurrency.ReadContext(),DBName);
            object pars;
            string sqlCommandText;

            int num;

            try
            {
                pars = new { userLogin = !string.IsNullOrEmpty(data.userLogin) ? data.userLogin : "", searchRule = "%" + data.searchRule + "%", userCode = data.userCode };
                if (data.isRightCheck)
                {
                    // The rights-check count runs with the same parameters. A positive count ends
                    // the method with an empty table and leaves Total at whatever value the caller
                    // passed in.
                    num = DBA.ExecuteSingle<int>(CmdText("ZZB_SELECT_RIGHT_COUNT_8_0"), pars);

                    if (num > 0)
                    {
                        return new DataTable();
                    }
                    // The "{+}" marker is appended only when the rights check runs and finds zero.
                    // Without isRightCheck, the conditions go on unmarked.
                    searchRule = searchRule + "{+}";
                }

                // The count is taken before paging, so Total covers every matching row, not just
                // the returned page.
                sqlCommandText = CommonClass.SqlSplicing("ZZB_SELECT_AtypeTable_8_3", searchRule);
                Total = DBA.ExecuteSingle<int>(sqlCommandText, pars);
                // Argument {2} is the offset and {1} the page size, with pageIndex counted from 1:
                // pageIndex 3 and pageSize 20 give OFFSET 40 ROWS FETCH NEXT 20 ROWS ONLY. autoid
                // breaks ties after K3TransferCode.
                sqlCommandText = string.Format("{0}  ORDER BY a.K3TransferCode,a.autoid OFFSET {2} ROWS FETCH NEXT {1} ROWS ONLY", searchRule, data.pageSize, (data.pageIndex - 1) * data.pageSize);

                return CommonClass.DataToTable(DBA, sqlCommandText, pars, null, null, CommandType.Text);
            }
            finally
            {
                // Releasing the context here covers the early empty-table return as well as any
                // exception thrown by the queries.
                if (DBA != null)
                {
                    ((IDisposable)DBA).Dispose();
                }
            }
        }
        /// <summary>
        /// 获取员工性质数据【查询权限】
        /// </summary>
        public DataTable GetEtypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            string searchRule = "";

            // Same flow as the position list, but only the name filter is added, with no per-role
            // exclusions.
            if (string.IsNullOrEmpty(data.searchRule) == false)
            {
                searchRule = searchRule + " AND a.ETypeName LIKE '%'+@searchRule+'%'";
            }
            else
            {
                searchRule = searchRule + " AND a.ETypeName LIKE @searchRule";
            }

            DbContext DBA = DbStart(DBConcurrency.ReadContext(), DBName);
            object pars;
            string sqlCommandText;

            int num;

            try
            {
                pars = new { userLogin = !string.IsNullOrEmpty(data.userLogin) ? data.userLogin : "", searchRule = "%" + data.searchRule + "%", userCode = data.userCode };
                if (data.isRightCheck)
                {
                    num = DBA.ExecuteSingle<int>(CmdText("ZZB_SELECT_RIGHT_COUNT_8_0"), pars);

                    if (num > 0)
                    {
                        return new DataTable();
                    }
                    searchRule = searchRule + "{+}";
                }

                sqlCommandText = CommonClass.SqlSplicing("ZZB_SELECT_EtypeTable_8_3", searchRule);
                Total = DBA.ExecuteSingle<int>(sqlCommandText, pars);
                // Ordered by autoid alone; the offset arithmetic matches the position list.
                sqlCommandText = string.Format("{0}  ORDER BY a.autoid OFFSET {2} ROWS FETCH NEXT {1} ROWS ONLY", searchRule, data.pageSize, (data.pageIndex - 1) * data.pageSize);

                return CommonClass.DataToTable(DBA, sqlCommandText, pars, null, null, CommandType.Text);
            }
            finally
            {
                if (DBA != null)
                {
                    ((IDisposable)DBA).Dispose();
                }
            }
        }
        /// <summary>
        /// 获取部门数据【查询权限】
        /// </summary>
        public DataTable GetDepartmentSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            string searchRule = "";

            // Same flow as the employee-type list, filtering on DepartmentName instead.
            if (string.IsNullOrEmpty(data.searchRule) == false)
            {
                searchRule = searchRule + " AND a.DepartmentName LIKE '%'+@searchRule+'%'";
            }
            else
            {
                searchRule = searchRule + " AND a.DepartmentName LIKE @searchRule";
            }

            DbContext DBA = DbStart(DBConcurrency.ReadContext(), DBName);
            object pars;
            string sqlCommandText;

            int num;

            try
            {
                pars = new { userLogin = !string.IsNullOrEmpty(data.userLogin) ? data.userLogin : "", searchRule = "%" + data.searchRule + "%", userCode = data.userCode };
                if (data.isRightCheck)
                {
                    num = DBA.ExecuteSingle<int>(CmdText("ZZB_SELECT_RIGHT_COUNT_8_0"), pars);

                    if (num > 0)
                    {
                        return new DataTable();
                    }
                    searchRule = searchRule + "{+}";
                }

                sqlCommandText = CommonClass.SqlSplicing("ZZB_SELECT_DepartmentTable_8_3", searchRule);
                Total = DBA.ExecuteSingle<int>(sqlCommandText, pars);
                // pageIndex 1 with pageSize 50 gives OFFSET 0 ROWS FETCH NEXT 50 ROWS ONLY.
                sqlCommandText = string.Format("{0}  ORDER BY a.autoid OFFSET {2} ROWS FETCH NEXT {1} ROWS ONLY", searchRule, data.pageSize, (data.pageIndex - 1) * data.pageSize);

                return CommonClass.DataToTable(DBA, sqlCommandText, pars, null, null, CommandType.Text);
            }
            finally
            {
                if (DBA != null)
                {
                    ((IDisposable)DBA).Dispose();
                }
            }
        }





        /// <summary>
        /// 审核 - 品牌经理账号开通
        /// </summary>
        public override void DiffKtypeInfo(string KtypeID, string DBName)
        {
            DbContext DBA = DbStart(DBConcurrency.ReadContext(), DBName);

            try
            {
                // Runs the stored statement once with no parameters. The affected-row count in
                // result is not passed back to the caller.
                string sqlCommandText = CmdText("ZZB_INSERT_KTYPE_INFO_UPDATE_8_3");

                //更新数据
                int result = DBA.Execute(sqlCommandText);

                return;
            }
            finally
            {
                if (DBA != null)
                {
                    ((IDisposable)DBA).Dispose();
                }
            }
        }

        /// <summary>
        /// 获取品牌经理账号管理列表
        /// </summary>
        public override DataTable GetKtypeInfoList(GetKtypeInfoListModel data, ref int total, string DBName)
        {
            string strSearchRule = string.Empty;

            // Each non-empty filter adds its own AND clause, so the filters narrow together. With
            // all three empty, no condition is added and every row counts toward total.
            if (string.IsNullOrEmpty(data.searchRule) == false)
            {
                strSearchRule = strSearchRule + " AND (f.iWarehouseClient LIKE '%'+@searchRule+'%')";
            }
            if (string.IsNullOrEmpty(data.searchRuleIwarehouse) == false)
            {
                strSearchRule = strSearchRule + " AND (f.iWarehouse LIKE '%'+@searchRuleIwarehouse+'%')";
            }
            if (string.IsNullOrEmpty(data.searchRuleAinvinfo) == false)
            {
                strSearchRule = strSearchRule + " AND (f.AinvInfoName LIKE '%'+@searchRuleAinvinfo+'%')";
            }


            // All three parameters are always supplied, even when their clause was not added. Only
            // searchRuleIwarehouse is pre-wrapped in % here.
            object pars = new { searchRule = data.searchRule, searchRuleIwarehouse = "%" + data.searchRuleIwarehouse + "%", searchRuleAinvinfo = data.searchRuleAinvinfo };

            DbContext DBA = DbStart(DBConcurrency.ReadContext(), DBName);
            try
            {
                string strtotalCommandText = CommonClass.SqlSplicing("ZZB_SELECT_KTYPE_INFO_COUNT_8_3", strSearchRule);
                // total uses exactly the same conditions and parameters as the page query, so it
                // counts every matching row.
                total = DBA.ExecuteSingle<int>(strtotalCommandText, pars);

                // Paging uses a ROW_NUMBER column with inclusive bounds rather than OFFSET:
                // pageIndex 3 and PageSize 20 give BETWEEN 41 AND 60. Here {2} is the condition
                // string and comes first in the output.
                string sqlCommandText = string.Format("{2}  AND ROW_NUMBER BETWEEN {0} AND {1} ORDER BY ROW_NUMBER", (data.pageIndex - 1) * data.PageSize + 1, data.pageIndex * data.PageSize, strSearchRule);

                return CommonClass.DataToTable(DBA, sqlCommandText, pars, null, null, CommandType.Text);
            }
            finally
            {
                if (DBA != null)
                {
                    ((IDisposable)DBA).Dispose();
                }
            }
        }
    }
}
