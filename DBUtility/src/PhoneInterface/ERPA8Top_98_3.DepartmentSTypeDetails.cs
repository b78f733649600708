/*
 * Builds and runs the department and store-type list queries and the business-unit and product
 * detail queries against the PBS connection. The two list methods share one pattern. GetSqlParam
 * supplies a template, and a method name and parameter string are picked from LoginName and
 * IsSpecial. The parameter string is spliced into the template at StrDefine.PBS_Access_Param and
 * wrapped by SQLHelper.GetSql, and Conn_PBS.GetData runs it with paging values. The detail methods
 * assemble SQL from resource format strings and run it through Conn_PBS.GetDataSet on the
 * connection chosen by AppCode.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
using Model.JsonClass;
using System;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        #region PrintObject
        /// <summary>
        /// Defaults to QueryProcList with the parameter string "sfsy=?". Paging is not applied
        /// here: the page index, page size and total-count flag are handed to Conn_PBS.GetData in
        /// dParam.
        /// </summary>
        public override DataTable GetDepartmentList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            //定义过程
            string sql1 = "";
            //根据表单设计，获取参数
            sql1 = string.Concat(sql1, GetSqlParam(Model, "AppCode", "WebCall_GetDepartmentList", "LoginName", "IsSpecial", "ParamStr"));
            //获取执行的方法
            string MethodName = "QueryProcList";
            string ParamStr = "sfsy=?";
            // The LoginName test wins outright, and IsSpecial is only consulted when it fails.
            // Slot 0 of the six-slot array carries the select text and slot 2 the second value;
            // the other slots stay null.
            if (StringUtil.GetBool(Model.LoginName))
            {
                MethodName = "FindorList";
                string[] pList = new string[6];
                pList[0] = "select bmbh,bmmc,fgsbm from bb_gygh where zhbz='N' ";
                pList[2] = Model.LoginName;
                ParamStr = StringUtil.ValueArrayToStr(pList);
            }
            else
            {
                if (StringUtil.GetInt(Model.IsSpecial) == 1)
                {

                    string[] ps = new string[6];
                    ps[0] = WebPhoneConfigInfo.GetResource.SpecialSql_GetDepartmentList1;
                    ps[2] = WebPhoneConfigInfo.GetResource.SpecialSql_GetDepartmentList2;
                    ParamStr = StringUtil.ValueArrayToStr(ps);
                }
            }
            // Must run before SQLHelper.GetSql, because the placeholder in the template is what
            // receives the chosen parameter string.
            sql1 = sql1.Replace(StrDefine.PBS_Access_Param, ParamStr);

            //获取执行的Sql语句，并加入分页
            //执行Sql语句返回Datatable
            DataTable dt = new DataTable();
            string sql_Result = SQLHelper.GetSql(MethodName, sql1, "");
            //获取SqlParameter
            Dictionary<string, object> dParam = new Dictionary<string, object>();
            // Only an IsRecTotal of 1 asks for a total record count; any other value passes false.
            dParam.Add(StrDefine.PBS_Is_RecTotal, (StringUtil.GetInt(Model.IsRecTotal) == 1 ? true : false));
            dParam.Add(StrDefine.PagingPara_PageIndex, pageIndex);
            dParam.Add(StrDefine.PagingPara_PageSize, pageSize);
            return Conn_PBS.GetData(WebPhoneConfigInfo.GetResource.GetConn(Model), sql_Result, dt, dParam);
        }
        /// <summary>
        /// Mirrors GetDepartmentList step for step, differing only in the procedure key, the
        /// bb_sttype select and the special SQL resources.
        /// </summary>
        public override DataTable GetSTypeList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            string sql1 = "";
            sql1 = string.Concat(sql1, GetSqlParam(Model, "AppCode", "WebCall_GetSTypeList", "LoginName", "IsSpecial", "ParamStr"));
            //获取执行的方法
            string MethodName = "QueryProcList";
            string ParamStr = "sfsy=?";
            if (StringUtil.GetBool(Model.LoginName))
            {
                MethodName = "FindorList";
                string[] pList = new string[6];
                // parentbh is aliased to fgsbm so the columns match the department list. The
                // jycsbz test keeps null rows explicitly, since a null would fail the <>'Y'
                // comparison.
                pList[0] = "select bmbh,bmmc,parentbh as  fgsbm from bb_sttype where (jycsbz is null or jycsbz<>'Y') and zhbz='N' ";
                pList[2] = Model.LoginName;
                ParamStr = StringUtil.ValueArrayToStr(pList);
            }
            else
            {
                if (StringUtil.GetInt(Model.IsSpecial) == 1)
                {

                    string[] ps = new string[6];
                    ps[0] = WebPhoneConfigInfo.GetResource.SpecialSql_GetSTypeList1;
                    ps[2] = WebPhoneConfigInfo.GetResource.SpecialSql_GetSTypeList2;
                    ParamStr = StringUtil.ValueArrayToStr(ps);
                }
            }
            sql1 = sql1.Replace(StrDefine.PBS_Access_Param, ParamStr);

            //获取执行的Sql语句，并加入分页
            //执行Sql语句返回Datatable
            DataTable dt = new DataTable();
            string sql_Result = SQLHelper.GetSql(MethodName, sql1, "");
            //获取SqlParameter
            Dictionary<string, object> dParam = new Dictionary<string, object>();
            dParam.Add(StrDefine.PBS_Is_RecTotal, (StringUtil.GetInt(Model.IsRecTotal) == 1 ? true : false));
            dParam.Add(StrDefine.PagingPara_PageIndex, pageIndex);
            dParam.Add(StrDefine.PagingPara_PageSize, pageSize);
            return Conn_PBS.GetData(WebPhoneConfigInfo.GetResource.GetConn(Model), sql_Result, dt, dParam);
        }
        #endregion

        /// <summary>
        /// The fragment from GetSqlParam and BTypeId are formatted into one resource template. Only
        /// the table at the IntConstants index is returned from the resulting DataSet.
        /// </summary>
        public override DataTable GetBTypeDetailInfo(GetBTypeDetailInfoObject Model)
        {
            string sql1 = "";
            sql1 = string.Concat(sql1, GetSqlParam(Model.AppCode, StringResources.GetString(4292367), StringResources.GetString(4636590), Model.LoginName));
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(StringResources.GetString(4636611), sql1, Model.BTypeId);
            return Conn_PBS.GetDataSet(WebPhoneConfigInfo.GetResource.GetConn(Model.AppCode), sb.ToString()).Tables[IntConstants.Get(255392)];
        }

        /// <summary>
        /// sqlParam stays empty unless the permission check passes. The four formatted statements
        /// are concatenated into one batch, so the returned DataSet holds one table per result set
        /// they produce.
        /// </summary>
        public override DataSet GetPtypeInfo(GetPTypeDetailInfoObject model)
        {
            string sql = string.Empty;
            string sqlParam = "";
            bool hasPriceRight = HasPriceRight(model.AppCode, model.LoginName);
            // An admin takes the value from IntConstants.Get(255400). A non-admin's outcome
            // depends on whether the price-right flag, as 0 or 1, equals IntConstants.Get(255396).
            if ((IsAdmin(model.AppCode, model.LoginName) ? IntConstants.Get(255400) : ((hasPriceRight ? 1 : 0) == IntConstants.Get(255396) ? 1 : 0)) != 0)
            {
                sqlParam = GetSqlParam(model.AppCode, StringResources.GetString(4292183), StringResources.GetString(4504182), model.LoginName);
            }
            sql = string.Format(StringResources.GetString(4638217), model.PtypeId);
            sql = string.Concat(sql, string.Format(StringResources.GetString(4640479), model.PtypeId));
            sql = string.Concat(sql, string.Format(StringResources.GetString(4641109), model.PtypeId, model.LoginName));
            // sqlParam is the first argument of the last template, so only that statement receives
            // the permission fragment, or an empty string.
            sql = string.Concat(sql, string.Format(StringResources.GetString(4644601), sqlParam, model.PtypeId));
            return Conn_PBS.GetDataSet(WebPhoneConfigInfo.GetResource.GetConn(model.AppCode), sql);
        }
    }
}
