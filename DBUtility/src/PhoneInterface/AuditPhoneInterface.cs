/*
 * Serves bill-audit requests from the phone app by querying the database named in each request. It
 * reads a bill report header through a stored procedure and looks up login names by language. It
 * checks and performs audits through shared Common helpers and queries last-entry records with
 * optional filters. It also checks whether a login exists. Text SQL is assembled from resource
 * fragments, and caller-supplied values are passed through SqlQuote. Each method creates its own
 * DbContext from the database key it is given.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using Model.JsonClass;
using System.Data.Common;
using DBUtility;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides members of BillAuditBaseService. Each override either builds SQL itself or sets up
    /// the model and hands it to a Common helper.
    /// </summary>
    class AuditPhoneInterface : BillAuditBaseService
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AuditPhoneInterface()
        {
        }
        /// <summary>
        /// 轻审核-获取单据报表的单据头信息
        /// </summary>
        /// <param name="model">单据信息</param>
        /// <returns>订单主表数据表</returns>
        public override DataTable GetBillReportOfBillHead(GetBillReportOfBillHeadObject model)
        {
            // Starts as an empty table so that, if the procedure returns fewer than two tables,
            // the column step below still has a table to work on and an empty table is returned.
            DataTable resultDt = new DataTable();

            DataTable[] dts = new DataTable[IntConstants.Get(293476)];
            #region 非标
            string strEnums = "";
            // The formatted command text is not run here; it is packed into the parameter object
            // together with the trade type, login, bill type and class value.
            string strCmd = Common.GetFormatCommand(this, model.DbKey, StringResources.GetString(5805452), model.LoginId);

            object objParms = Common.GetSQLParamters(Model.Common.GetJsonTradeType(model), model.LoginId, model.BillType, Model.Common.GetJsonClassValue(model), strCmd);
            DbContext dbContext = DbContext.CreateDbContext(model.DbKey);
            int? nCommandTimeout = null;
            try
            {
                // Every format argument is null, and string.Format renders null as empty text, so
                // each placeholder in the resource string becomes blank.
                strEnums = string.Format(StringResources.GetString(5851208), new object[IntConstants.Get(293480)]);
                // The timeout is null unless the helper sets it through the ref argument.
                Model.Common.SetNCommandTimeout(ref nCommandTimeout);
                // The stored procedure returns several tables. The second one (index 1) is the
                // bill head, and the first one is checked below to fill the head's nested-table
                // column.
                dts = dbContext.SqlFillClass_MultiTable(strEnums, objParms, null, nCommandTimeout, System.Data.CommandType.StoredProcedure);
                if (dts.Count() >= 2)
                {
                    resultDt = dts[1];
                }
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace, and the finally block disposes the
                // context whether or not the call failed.
                throw;
            }
            finally
            {
                if (dbContext != null)
                    dbContext.Dispose();
            }

            // Guarantees that the head table has the nested column typed as DataTable. When the
            // table has content, its first row gets an empty table, so readers of that column get
            // a table rather than DBNull.
            if (!resultDt.Columns.Contains(StringResources.GetString(4353664)))
            {
                DataColumn dataColumn = Model.Common.NewColumn(resultDt, StringResources.GetString(4353664), typeof(DataTable));

                if (Model.Common.GetCountByRowsAndCols(resultDt) > 0)
                {
                    Model.Common.SetDataValue(resultDt.Rows[0], StringResources.GetString(4353664), new DataTable());
                }
            }
            #endregion
            // The empty placeholder in the first row is replaced by the procedure's first table
            // only when both tables pass the GetCountByRowsAndCols checks.
            if (Model.Common.GetCountByRowsAndCols(resultDt) > 0 && Model.Common.GetCountByRowsAndCols(dts[0]) > 5)
            {
                Model.Common.SetDataValue(resultDt.Rows[0], StringResources.GetString(4353664), dts[0]);
            }

            return resultDt;
        }
        /// <summary>
        /// 获取用户名
        /// </summary>
        /// <param name="dbName">服务器</param>
        /// <param name="loginId">登录Id</param>
        /// <param name="enums">语言类型</param>
        /// <returns></returns>
        public string GetLoginName(string dbName, string loginId, string enums)
        {
            #region 非标
            // Stays empty when enums matches none of the three language values, and that empty
            // text is then sent as the query.
            string loginName = "";
            string langSect_Language = enums;

            // Each language branch wraps the quoted loginId between a language-specific prefix and
            // the same closing fragment. With + concatenation, a null loginId from SqlQuote adds
            // empty text.
            if (langSect_Language == StringResources.GetString(22588))
            {
                loginName = StringResources.GetString(6668080) + SqlQuote(loginId) + StringResources.GetString(18361);
            }
            else
            {
                if (langSect_Language == StringResources.GetString(114708))
                {
                    loginName = StringResources.GetString(4789954) + SqlQuote(loginId) + StringResources.GetString(18361);
                }
                else
                {
                    if (langSect_Language == StringResources.GetString(114722))
                        loginName = StringResources.GetString(6668284) + SqlQuote(loginId) + StringResources.GetString(18361);
                }
            }

            // Runs the query on a context created inline for dbName and converts the returned
            // table into the string result through the Common helpers.
            return Common.GetDataTableXmlJsonClassGetSeObject(Common.ReturnLoginJsonClassXmlPhone3(DbContext.CreateDbContext(dbName), loginName));
            #endregion
        }

        #region  2021-08-28 新零售 库存管理 在线库存 查询 根据单据类型 和单据ID，对是否已经审核过 进行判断，已审核则提示用户不可进行此项操作
        /// <summary>
        /// 2021-09-17 根据单据类型 和单据ID，对是否已经审核过 进行判断，已审核则提示用户不可进行此项操作
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable IsNoApproved(GetApprovedRootObject model)
        {
            // The factory type from GetPhoneDbMod is written into the model first, and the updated
            // model is then passed to the helper that produces the result table.
            Model.Common.SetMFactoryType(model, Common.GetPhoneDbMod(this, Model.Common.GetJsonDbKey(model), Model.Common.GetJsonTradeType(model), StringResources.GetString(22588)));

            return Common.GetPhoneMainReturnDataResultAboutBill(this, model);
        }
        /// <summary>
        /// 2021-09-17 根据单据类型 和单据ID，对是否已经审核过 进行判断，未审核，则可以审核
        /// </summary>
        /// <param name="model">单据信息</param>
        /// <returns>返回值</returns>
        public override DataTable GetAuditBillQty(GetAuditBillQty model)
        {
            // Same setup as IsNoApproved, but the model goes to the bill-audit data-set helper
            // instead.
            Model.Common.SetMFactoryType(model, Common.GetPhoneDbMod(this, Model.Common.GetJsonDbKey(model), Model.Common.GetJsonTradeType(model), StringResources.GetString(22588)));

            return Common.GetPhoneMainReturnDataSetOfBillAudit(this, model);
        }
        #endregion
        #region  2021-08-28 APP增加单据审核过账功能
        /// <summary>
        /// 审核是否成功
        /// </summary>
        /// <param name="DbName">连接串</param>
        /// <param name="STypeID_">单据类型ID</param>
        /// <param name="OperatorId">当前操作员</param>
        /// <param name="BillNumberId">单据ID </param>
        /// <param name="BillIndexType">业务表数值（11：进货、12：销售）</param>
        /// <returns>审核成功与否</returns>
        public override DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            // strSql is the single builder whose text is executed at the end. sql is the same
            // instance, so the order of the appends below fixes the order of the SQL.
            StringBuilder strSql = Common.GetNewSqlStringBuilder();
            string BillIndex = string.Empty;
            //判断单据类型
            if (BillIndexType == StringResources.GetString(25274))
            {
                BillIndexType = StringResources.GetString(25036);
            }
            if (BillIndexType == StringResources.GetString(25267))
            {
                BillIndexType = StringResources.GetString(25043);
            }
            if (Common.StringEqual(BillIndexType, StringResources.GetString(6061281)))
            {
                BillIndex = StringResources.GetString(6061294);
            }
            StringBuilder check = Common.AppendStringBuilder(strSql, StringResources.GetString(6061486));
            StringBuilder upyibusm = Common.AppendStringBuilder(strSql, StringResources.GetString(6061696));
            StringBuilder sql = strSql;
            // Only BillNumberId and BillIndexType are embedded as values here, each escaped by
            // SqlQuote between fixed resource fragments.
            string[] sqlEnd = {
                StringResources.GetString(6061930),SqlQuote(BillNumberId),StringResources.GetString(6061973),SqlQuote(BillIndexType),StringResources.GetString(6062014)
            };

            // Appends to strSql through the sql alias, so this clause lands after the two
            // fragments added above.
            sql.Append(Common.ConcatString(sqlEnd));
            StringBuilder hyType = Common.AppendStringBuilder(strSql, StringResources.GetString(35630));
            // BillIndex is inserted without quoting because it is either empty or a resource
            // value, never caller input.
            StringBuilder billGet = Common.AppendStringBuilder(strSql, StringResources.GetString(6062111) + BillIndex + StringResources.GetString(6062265));
            StringBuilder billTail = Common.AppendStringBuilder(strSql, StringResources.GetString(6062312));
            StringBuilder billEnd = Common.AppendStringBuilder(strSql, StringResources.GetString(6062506));
            // Passes 0 as the last argument to ExecuteDataTable. The returned table is given back
            // to the caller unchanged.
            DataTable result = DbContext.CreateDbContext(DbName).ExecuteDataTable(Model.Common.GetSqlString(strSql), System.Data.CommandType.Text, 0);

            return result;
        }
        /// <summary>
        /// 2021-08-28 APP增加单据审核过账功能
        /// </summary>
        /// <param name="DbName">服务器名称</param>
        /// <param name="STypeID_">单据类型ID号</param>
        /// <param name="OperatorId">当前操作员Id</param>
        /// <param name="nBillID">单据ID</param>
        /// <param name="AudStat">0审核1红冲审核2红冲销审3作废</param>
        /// <param name="AudExplain">审核意见</param>
        /// <param name="BillIndexType">单据类型（受单据类型影响）</param>
        /// <param name="strReturnBillCode">返回单据编号</param>
        /// <param name="model">单据信息</param>
        /// <returns>返回值</returns>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode, GetReviewRootObject model)
        {
            // The incoming OperatorId is replaced by the value GetPhoneDbMod derives from the
            // model's database key and login id, so only that derived value reaches the helper.
            OperatorId = Common.GetPhoneDbMod(this, Model.Common.GetJsonDbKey(model), Model.Common.GetJsonLoginId(model), StringResources.GetString(22588));

            return Common.GetPhoneMainReturnBoolResultAboutBillDbOperBooStatus_1(this, DbName, STypeID_, OperatorId, nBillID, AudStat, AudExplain, BillIndexType, strReturnBillCode, model);
        }
        /// <summary>
        /// 审核方法   
        /// </summary>
        /// <param name="DbName">服务器名称</param>
        /// <param name="STypeID_">单据类型ID</param>
        /// <param name="OperatorId">当前操作员</param>
        /// <param name="BillNumberId">单据编号</param>
        /// <param name="BillType">审核值</param>
        /// <param name="AudExplain">审核意见</param>
        /// <returns>审核是否成功</returns>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType, string AudExplain)
        {
            // Unlike GetReview, this passes DbName and the caller's OperatorId to GetPhoneDbMod
            // with a different resource key, then uses the result for the audit call.
            OperatorId = Common.GetPhoneDbMod(this, DbName, OperatorId, StringResources.GetString(114722));

            return Common.GetPhoneMainReturnBoolResultAboutBillAudit(this, DbName, STypeID_, OperatorId, BillNumberId, BillType, AudExplain);
        }
        #endregion
        #region  期初统弃
        /// <summary>
        /// 获取最后录入日期
        /// </summary>
        /// <param name="UPback">JSON的参数</param>
        /// <returns>数据表</returns>
        public override DataTable GetBillDateorPerson(GetBillDateorPersonRootObject UPback)
        {
            // Starts from a base condition. Each filter that is present appends its own fragment,
            // a value and the same closing fragment, so absent filters leave the clause unchanged.
            string whereSql = StringResources.GetString(1393674);
            if (Model.Common.IsNotEmpty(Model.Common.GetJsonDataLastDate(UPback)))
            {//最后录入日期
                // The last-entry date is embedded as a quoted literal.
                whereSql = Common.ConcatString(whereSql, StringResources.GetString(5941516), SqlQuote(Model.Common.GetJsonDataLastDate(UPback)), StringResources.GetString(28787));
            }
            if (Model.Common.IsNotEmpty(Model.Common.GetJsonDataClass(UPback)))//表类别
            {
                // The table-class value is formatted by a helper that also takes the database key,
                // rather than by SqlQuote.
                string tableClassIn = Common.GetFormatFormatRowOrRows(Model.Common.GetJsonDataClass(UPback), Model.Common.GetJsonDbKey(UPback));
                whereSql = Common.ConcatString(whereSql, StringResources.GetString(5941561), tableClassIn, StringResources.GetString(28787));
            }

            if (Model.Common.IsNotEmpty(Model.Common.GetJsonDataEntryId(UPback)))//录入人ID
            {
                whereSql = Common.ConcatString(whereSql, StringResources.GetString(5941606), SqlQuote(Model.Common.GetJsonDataEntryId(UPback)), StringResources.GetString(28787));
            }

            // An extra fixed condition is added only when the login trade type equals the same
            // resource value used elsewhere in this class.
            if (Model.Common.GetJsonTradeTypeLgn(UPback) == StringResources.GetString(22588))
            {
                whereSql = Common.ConcatString(whereSql, StringResources.GetString(5941643));
            }
            // The final statement is the resource prefix followed by the accumulated where clause.
            string cmd = Common.ConcatString(StringResources.GetString(6668506), whereSql);//语句

            return DbContext.CreateDbContext(Model.Common.GetJsonDbKey(UPback)).ExecuteDataTable(cmd, System.Data.CommandType.Text, 0);
        }
        #endregion
        /// <summary>
        /// 是否为登录用户
        /// </summary>
        /// <param name="mode">JSON的参数</param>
        /// <returns>存在返回true</returns>
        public override bool IsLoginUser(RootObject mode)
        {
            // The login id is read from the request's nested data object, while the database key
            // comes from the outer request.
            string strSql = Common.ConcatString(StringResources.GetString(6696518), SqlQuote(Model.Common.GetJsonLoginId(Model.Common.GetJsonData(mode))));
            DataTable dt = DbContext.CreateDbContext(Model.Common.GetJsonDbKey(mode)).ExecuteDataTable(strSql, System.Data.CommandType.Text, 0);
            // Any count above zero from GetCountByRowsAndCols counts as an existing user, and zero
            // returns false.
            if (Model.Common.GetCountByRowsAndCols(dt) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string SqlQuote(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil. A null input is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
