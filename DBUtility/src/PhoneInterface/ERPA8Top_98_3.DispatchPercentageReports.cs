/*
 * Serves two delivery reports: a paged delivery-percentage bill list, and a delivery and return
 * goods report. Both build filter text by concatenating resource format strings according to which
 * model fields are empty. They run their SQL through DataTableQueryRunner on DbContexts created by
 * DbConnectionProvider.Default for the model's DbName. Every context is disposed in a finally
 * block, whether or not its query throws. The goods report hands its results back through two ref
 * tables and returns a HashObject to which nothing is added.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
using Holders;
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取送货百分比单据列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetDispatchPercentageBillList(GetDispatchPercentageByEmployee model)
        {
            String sql = String.Empty;
            int recordCount = IntConstants.Get(267008);
            string strWhere = String.Empty;
            DataTable dt = new DataTable();
            string tranType = String.Empty;
            DataTable dt1 = new DataTable();
            string strOrderBy = "";
            string extraWhere = "";
            string dateWhere = "";
            string dateSql = "";
            // This context serves only the initial count query and is disposed before any filter
            // is built. A second context is opened later for the page query.
            DbContext dbContentidtemp = DbConnectionProvider.Default.Create(model.DbName);
            int? option = null;
            try
            {
                // 首先获取符合查询条件的记录的总行数
                sql = string.Format(StringResources.GetString(5436555), new object[IntConstants.Get(267012)]);
                option = null;
                // The format arguments come from a freshly allocated object array whose elements
                // are all null, and string.Format renders each null as an empty string. Every
                // placeholder in the template is therefore blank.
                dt = DataTableQueryRunner.Query(dbContentidtemp, sql, null, null, option, (CommandType)IntConstants.Get(267016));
                // recordCount is the number of rows returned, not a value read from a column.
                recordCount = dt.Rows.Count;
            }
            finally
            {
                if (dbContentidtemp != null)
                {
                    dbContentidtemp.Dispose();
                }
            }

            // This and the following filter checks compare an emptiness flag against a constant
            // from IntConstants. The flag is 1 when the field is null or empty and 0 otherwise, so
            // which case enables the filter rests on that constant.
            if ((string.IsNullOrEmpty(model.BackOrderType) ? 1 : 0) == IntConstants.Get(267020))
            {
                extraWhere = string.Format(StringResources.GetString(5436693), new object[IntConstants.Get(267024)]);
                // The replacement happens before the comparison below, so both the branch choice
                // and the value embedded in strWhere use the rewritten BackOrderType.
                model.BackOrderType = model.BackOrderType.Replace(StringResources.GetString(18350), StringResources.GetString(64599));
                // The two branches differ in their order-by, date select and date condition
                // templates. Both add the same BackOrderType condition.
                if (model.BackOrderType == StringResources.GetString(24413))
                {
                    strOrderBy = StringResources.GetString(1307636);
                    dateSql = string.Format(StringResources.GetString(5438367), new object[IntConstants.Get(267028)]);
                    strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(5438406), model.BackOrderType);
                    dateWhere = dateWhere + string.Format(StringResources.GetString(5438461), new object[IntConstants.Get(267032)]);
                }
                else
                {
                    strOrderBy = StringResources.GetString(1307696);
                    dateSql = string.Format(StringResources.GetString(5440655), new object[IntConstants.Get(267036)]);
                    strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(5438406), model.BackOrderType);
                    dateWhere = dateWhere + string.Format(StringResources.GetString(5441445), new object[IntConstants.Get(267040)]);
                }
            }
            // An empty StartTime yields IntConstants.Get(267048) directly. Otherwise the result
            // depends on the OrderNo emptiness flag. Any non-zero result puts StartTime and
            // OrderNo into one condition template together.
            if ((string.IsNullOrEmpty(model.StartTime) ? IntConstants.Get(267048) : ((string.IsNullOrEmpty(model.OrderNo) ? 1 : 0) == IntConstants.Get(267044) ? 1 : 0)) != 0)
            {
                strWhere = strWhere + string.Format(StringResources.GetString(5443747), model.StartTime, model.OrderNo);
            }
            //线上
            if ((string.IsNullOrEmpty(model.EmployeeID) ? 1 : 0) == IntConstants.Get(267052))
            {
                // EmployeeID passes through EscapeSqlValue before it is placed in the filter text.
                strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(1146247), EscapeSqlValue(model.EmployeeID));
            }
            if ((string.IsNullOrEmpty(model.ItType) ? 1 : 0) == IntConstants.Get(267056))
            {
                // One resource value adds no condition at all. Three other specific values each
                // map to a different tranType resource, and any other value is escaped and used as
                // given.
                if (model.ItType == StringResources.GetString(22585))
                {
                    // Leaves the filter unchanged apart from turning a null into an empty string.
                    strWhere = strWhere ?? "";
                }
                else
                {
                    if (model.ItType == StringResources.GetString(22588))
                    {
                        tranType = StringResources.GetString(28622);
                    }
                    else if (model.ItType == StringResources.GetString(114708))
                    {
                        tranType = StringResources.GetString(22585);
                    }
                    else if (model.ItType == StringResources.GetString(114722))
                    {
                        tranType = StringResources.GetString(22588);
                    }
                    else
                    {
                        tranType = EscapeSqlValue(model.ItType);
                    }
                    // Every non-skipped ItType case feeds the same condition template, differing
                    // only in tranType.
                    strWhere = strWhere + string.Format(StringResources.GetString(5444053), tranType);
                }
            }
            //是否零售
            if ((string.IsNullOrEmpty(model.IsRetail) ? 1 : 0) == IntConstants.Get(267060))
            {
                // IsRetail is escaped like EmployeeID before it is inserted.
                strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(5444090), EscapeSqlValue(model.IsRetail));
            }
            DbContext dbContent = DbConnectionProvider.Default.Create(model.DbName);
            try
            {
                string format = StringResources.GetString(5444141);
                object[] args = new object[IntConstants.Get(267064)];
                args[IntConstants.Get(267068)] = strWhere;
                // The row window starts at (Page minus a constant) times PageSize plus a constant.
                // It ends at Page times PageSize, so Page 3 with PageSize 20 ends at row 60.
                args[IntConstants.Get(267072)] = (model.Page - IntConstants.Get(267076)) * model.PageSize + IntConstants.Get(267080);
                args[IntConstants.Get(267084)] = model.Page * model.PageSize;
                args[IntConstants.Get(267088)] = strOrderBy;
                args[IntConstants.Get(267092)] = extraWhere;
                args[IntConstants.Get(267096)] = dateWhere;
                args[IntConstants.Get(267100)] = dateSql;
                // All seven pieces go into one template, and the IntConstants indices fix which
                // placeholder each piece fills.
                sql = string.Format(format, args);
                option = null;
                dt1 = DataTableQueryRunner.Query(dbContent, sql, null, null, option, (CommandType)IntConstants.Get(267104));
            }
            finally
            {
                if (dbContent != null)
                {
                    dbContent.Dispose();
                }
            }
            // If the page query throws, the exception propagates once the context is disposed.
            // Otherwise dt1 is the table the query returned.
            return dt1;
        }

        /// <summary>
        /// 获取送货退货报表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override HashObject GetDispatchGiveBackGoodsReport(GetDispatchGiveBackGoodsReportModel Model, ref DataTable dt1, ref DataTable dt2)
        {

            string strWher = string.Empty;
            string strDel = string.Empty;
            HashObject hoRiskParameter = new HashObject();
            StringBuilder sb = new StringBuilder();
            // Classify and OperatDepartmentId are expanded by GetMoreLikes against column names
            // taken from resources. The resulting text is appended to the shared filter.
            if ((string.IsNullOrEmpty(Model.Classify) ? 1 : 0) == IntConstants.Get(267108))
            {
                strWher = strWher + this.GetMoreLikes(StringResources.GetString(4292192), Model.Classify);
            }
            if ((string.IsNullOrEmpty(Model.OperatDepartmentId) ? 1 : 0) == IntConstants.Get(267112))
            {
                strWher = strWher + this.GetMoreLikes(StringResources.GetString(5197015), Model.OperatDepartmentId);
            }
            // Only a fixed fragment is appended here. The Master, Brand and ModelLabel values
            // themselves travel as query parameters in a ParameterTriple, not as text.
            if ((string.IsNullOrEmpty(Model.Master) ? IntConstants.Get(267120) : ((string.IsNullOrEmpty(Model.Brand) ? 1 : 0) == IntConstants.Get(267116) ? 1 : 0)) != 0)
            {
                strWher = strWher + StringResources.GetString(5450347);
            }
            if ((string.IsNullOrEmpty(Model.ModelLabel) ? 1 : 0) == IntConstants.Get(267124))
            {
                strWher = strWher + StringResources.GetString(5450687);
            }
            // strDel takes one fragment when ViewState matches. Otherwise it takes another
            // fragment only when Dir matches, and in every other case it stays empty.
            if (Model.ViewState == StringResources.GetString(5450754))
            {
                strDel = strDel + StringResources.GetString(5450781);
            }
            else
            {
                if (Model.Dir == StringResources.GetString(22585))
                {
                    strDel = strDel + StringResources.GetString(5450844);
                }
            }
            DataTable dtMany = new DataTable();
            DataTable dtall;
            string sql;
            DbContext dbContentM;
            int? option = null;
            // The detail table is filled only for this ViewState. In any other case dt1 receives
            // the empty DataTable created above.
            if (Model.ViewState == StringResources.GetString(5450754))
            {
                sql = string.Format(StringResources.GetString(5450909), strWher);
                dbContentM = DbConnectionProvider.Default.Create(Model.DbName);
                try
                {
                    // Only the detail query text is passed through ObjectTextFormatter.Format; the
                    // summary query is built with StringBuilderFormatAppender instead.
                    string commandText = ObjectTextFormatter.Format(sql);
                    // The parameter order is Master, Brand, ModelLabel, and it is the same for
                    // both queries.
                    ParameterTriple<string, string, string> parameters = new ParameterTriple<string, string, string>(Model.Master, Model.Brand, Model.ModelLabel);
                    option = null;
                    dtMany = DataTableQueryRunner.Query(dbContentM, commandText, parameters, null, option, (CommandType)IntConstants.Get(267128));
                }
                finally
                {
                    if (dbContentM != null)
                    {
                        dbContentM.Dispose();
                    }

                }
            }
            // The summary query always runs, using both the filter text and the strDel fragment.
            StringBuilderFormatAppender.AppendFormat(sb, StringResources.GetString(5454245), strWher, strDel);
            dtall = new DataTable();
            DbContext dbContentA = DbConnectionProvider.Default.Create(Model.DbName);
            try
            {
                string commandText = Convert.ToString(sb);
                ParameterTriple<string, string, string> parameters = new ParameterTriple<string, string, string>(Model.Master, Model.Brand, Model.ModelLabel);
                option = null;
                dtall = DataTableQueryRunner.Query(dbContentA, commandText, parameters, null, option, (CommandType)IntConstants.Get(267132));

            }
            finally
            {
                if (dbContentA != null)
                {
                    dbContentA.Dispose();
                }
            }
            // The ref tables are assigned only after both queries succeed. An exception leaves the
            // caller's tables untouched.
            dt1 = dtMany;
            dt2 = dtall;

            return hoRiskParameter;
        }
    }
}
