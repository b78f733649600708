using Model;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using static Model.WltKhtModel;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取送货单明细数据集合（分页）
        /// </summary>
        /// <param name="dispatchDate_begin">有效时间</param>
        /// <param name="dispatchDate_end">结束时间</param>
        /// <param name="dispatchState">状态</param>
        /// <param name="userid">用户ID</param>
        /// <param name="dispatchBilltype">送货单类型</param>
        /// <param name="total">返回总记录数</param>
        /// <param name="page">要显示的页数</param>
        /// <param name="pageSize">每页记录数</param>
        /// <returns></returns>
        public override DataTable GetDetailDispatchPtypeList(string dispatchDate_begin, string dispatchDate_end, string userid, string dispatchState, string dispatchBilltype, ref int total, int page, int pageSize, string DBName)
        {
            System.Data.DataTable[] dtResult = new System.Data.DataTable[2];
            string sql = string.Empty;
            string whereSql = string.Empty;
            System.Data.DataTable dt = new System.Data.DataTable();
            if (!string.IsNullOrWhiteSpace(dispatchDate_begin) && !string.IsNullOrWhiteSpace(dispatchDate_end))
            {
                whereSql = whereSql + string.Format(StringResources.GetString(2195140), EscapeSql(dispatchDate_begin), EscapeSql(dispatchDate_end));
            }
            if (!string.IsNullOrWhiteSpace(userid))
            {
                whereSql = whereSql + string.Format(StringResources.GetString(2195434), EscapeSql(userid));
            }
            if (!string.IsNullOrWhiteSpace(dispatchBilltype))
            {
                dispatchBilltype = BaseWEBEditionName.bllChoice.inNum(dispatchBilltype, StringResources.GetString(18350), StringResources.GetString(64599));
                whereSql = whereSql + string.Format(StringResources.GetString(1146586), dispatchBilltype);
            }
            DbContext context = new ExportExcelHelper().getdbContext(DBName);
            int? timeout = null;
            try
            {
                sql = string.Format(StringResources.GetString(3668129), (page - 1) * pageSize + 1, page * pageSize, whereSql);
                DbContext currentContext = context;
                string sqlResult = sql;
                dtResult = SqlHelper.ExecuteQueryTables(currentContext, sqlResult, null, null, timeout, CommandType.Text);
                if (dtResult.Count() > 1)
                {
                    total = Convert.ToInt32(dtResult[0].Rows[0][0]);
                    dt = dtResult[1];
                }
            }
            finally
            {
                if (context != null)
                {
                    context.Dispose();
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取送货单明细数据集合
        /// </summary>
        /// <param name="Vchcode">客户</param>
        /// <param name="BillCode">单据号</param>
        /// <param name="BillTypeID">送货单类型GUID</param>
        /// <param name="page">要显示的页数</param>
        /// <param name="pageSize">每页记录数</param>
        /// <returns></returns>
        public override DataTable GetBillDetailDataList(string Vchcode, string BillCode, string BillTypeID, ref int total, int page, int pageSize, string DBName)
        {
            string sql = "";
            string whereSql = "";
            DataTable dt = new DataTable();
            if (!string.IsNullOrWhiteSpace(Vchcode))
            {
                whereSql = whereSql + string.Format(StringResources.GetString(1160153), EscapeSql(Vchcode));
            }
            if (!string.IsNullOrWhiteSpace(BillCode))
            {
                whereSql = whereSql + string.Format(StringResources.GetString(1160198), EscapeSql(BillCode));
            }
            DbContext dataContext = new ExportExcelHelper().getdbContext(DBName);
            int? timeout = null;
            try
            {
                sql = string.Format(StringResources.GetString(3672267), whereSql);
                DbContext currentContext = dataContext;
                string sqlResult = sql;
                dt = SqlHelper.ExecuteQueryList(currentContext, sqlResult, null, null, timeout, CommandType.Text);
            }
            finally
            {
                if (dataContext != null)
                {
                    dataContext.Dispose();
                }
            }
            return dt;
        }

        public override DataTable GetKHTPtype(GetKHTPtypeModel model, ref int Total, string DBName)
        {
            string sqlQuery = "";
            string jugeSql = "";
            if (string.IsNullOrWhiteSpace(model.KHTGUID))
            {
                model.KHTGUID = StringResources.GetString(151408);
            }
            jugeSql = string.Format(StringResources.GetString(3674645), EscapeSql(model.KHTGUID));
            sqlQuery = string.Format(StringResources.GetString(3674879), EscapeSql(model.KHTGUID), model.size, (model.Page - 1) * model.size);
            Total = (Int32)SqlHelper.ExecuteScalar(new WareHouseConfigHandle().LoadWarehouse(DBName), jugeSql);
            return SqlHelper.Query(new WareHouseConfigHandle().LoadWarehouse(DBName), sqlQuery).Tables[0];
        }

        public override string BoolKHTPtypeHaveSon(string ParID, string From, string DBName)
        {
            string result = StringResources.GetString(22585);
            string SelectHave = "";
            if (string.Equals(From, StringResources.GetString(329291)))
            {
                SelectHave = string.Format(StringResources.GetString(3677739), EscapeSql(ParID));
            }
            else
            {
                SelectHave = string.Format(StringResources.GetString(3677887), EscapeSql(ParID));
            }
            int fatherHasSonCount = (Int32)SqlHelper.ExecuteScalar(new WareHouseConfigHandle().LoadWarehouse(DBName), SelectHave);
            if (fatherHasSonCount > 0)
            {
                result = StringResources.GetString(22588);
            }
            else
            {
                result = StringResources.GetString(22585);
            }
            return result;
        }

        public override DataTable GetKHTUserPtype(GetKHTUserPtypeModel model, ref int Total, string DBName)
        {
            string sqlQuery = string.Format(StringResources.GetString(1182370));
            Int32 Count = (Int32)SqlHelper.ExecuteScalar(new WareHouseConfigHandle().LoadWarehouse(DBName), sqlQuery);
            DataTable dt = new DataTable();
            if (Count > 0)
            {
                string queryWhere = "";
                if (!string.IsNullOrWhiteSpace(model.DrugsTypeId))
                {
                    queryWhere = queryWhere + StringResources.GetString(1182500) + EscapeSql(model.DrugsTypeId) + StringResources.GetString(28787);
                }
                else
                {
                    queryWhere = queryWhere + StringResources.GetString(1182529) + Count.ToString() + StringResources.GetString(28787);
                }
                string countSql = string.Format(StringResources.GetString(3686099), queryWhere);
                Total = (Int32)SqlHelper.ExecuteScalar(new WareHouseConfigHandle().LoadWarehouse(DBName), countSql);
                string WhereSql = string.Format(StringResources.GetString(3686773), new object[] { queryWhere, model.size, (model.Page - 1) * model.size, EscapeSql(Convert.ToString(model.GUID)) });
                dt = SqlHelper.Query(new WareHouseConfigHandle().LoadWarehouse(DBName), WhereSql).Tables[0];
            }
            else
            {
                Total = 0;
            }
            return dt;
        }

        public override DataTable GetLoginData(string searchUserName, int page, int pageSize, ref int total, string DBName)
        {
            string queryWhere = "";
            if (!string.IsNullOrWhiteSpace(searchUserName))
            {
                queryWhere = queryWhere + StringResources.GetString(1196293) + EscapeSql(searchUserName) + StringResources.GetString(396578);
            }
            string sqlQuery = string.Format(StringResources.GetString(3699380), queryWhere);
            total = (Int32)SqlHelper.ExecuteScalar(new WareHouseConfigHandle().LoadWarehouse(DBName), sqlQuery);
            string WhereSql = string.Format(StringResources.GetString(3700112), queryWhere, pageSize, (page - 1) * pageSize);
            return SqlHelper.Query(new WareHouseConfigHandle().LoadWarehouse(DBName), WhereSql).Tables[0];
        }

        public override DataTable GetOrderingUnit(string DBName, string PTypeID)
        {
            DataTable dt = new DataTable();
            string sqlQuery = string.Format(StringResources.GetString(3702126));
            DbContext context = new ExportExcelHelper().getdbContext(DBName);
            int? timeout = null;
            try
            {
                DbContext currentContext = context;
                String sqlResult = sqlQuery.ToString();
                aj<String> nameList = new aj<String>(PTypeID);
                dt = SqlHelper.ExecuteQueryList(currentContext, sqlResult, nameList, null, timeout, CommandType.StoredProcedure);
            }
            finally
            {
                if (context != null)
                {
                    context.Dispose();
                }
            }
            return dt;
        }

#if false // repeat of IxreDex_12_0.UploadImagesByDate.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
