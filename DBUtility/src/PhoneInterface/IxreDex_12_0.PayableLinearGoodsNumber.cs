/*
 * Runs three report queries for the handheld client from SQL templates held in StringDefault and
 * DataBaseContants: a B-type operations analysis, an H-type stock lookup and a procurement quota
 * consumption detail. Each method turns request fields into filter fragments, escaping values with
 * EscapeSqlLiteral, and adds label fragments from GetLabelContent where needed. It then formats
 * the pieces into a template and runs the result on the database SQLHelper returns for the
 * request's unit. GetBTypeAPTotalLinerReport also writes StatisticalScope and TaskType back onto
 * its model.
 */
using Model.JsonClass;
using System.Linq;
using System.Data;
using Newtonsoft.Json.Linq;
using Model;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 安卓掌机接口接LOW程序 
    /// </summary>
	public partial class IxreDex_12_0:BasePhoneInterface
	{
        #region 经营分析表报
        /// <summary>
        /// B型经营分析表报度
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetBTypeAPTotalLinerReport(GetBTypeAPTotalLinearReportRootObject model)
        {
            // state collects the optional filter clauses that fill placeholder {1} of the final
            // template.
            string state = string.Empty;
            string sql = StringDefault.SQLServer1002;
            //当统计区域为空，且统计起始月份与终止月份相等时，则表示统计全厂的当月的B类日报
            if (model.StatisticalScope == StringDefault.SQLServer1038)
            {
                // The model is changed in place, so a caller that reuses the object sees the
                // overwritten scope and task type.
                model.StatisticalScope = StringDefault.SQLServer1039;
                model.TaskType = StringDefault.SQLServer888;
            }
            else
            {
                // After escaping, braces are doubled so the scope survives the later string.Format
                // as plain text. For example, a{b} becomes a{{b}}, which Format turns back into
                // a{b}.
                model.StatisticalScope = string.Concat(StringDefault.SQLServer1040, EscapeSqlLiteral(model.StatisticalScope)?.Replace("{", "{{").Replace("}", "}}"));
                // Task type depends on the product type only when a specific scope was given.
                if (model.ProductType == StringDefault.SQLServer1041)
                {
                    model.TaskType = StringDefault.SQLServer1042;
                }
                else
                {
                    model.TaskType = StringDefault.SQLServer1043;
                }
            }
            if (!string.IsNullOrEmpty(model.DaBaoshi))
            {
                // DaBaoshi is escaped here and also passed separately as format argument {0}
                // below.
                state = string.Concat(state, StringDefault.SQLServer1045, EscapeSqlLiteral(model.DaBaoshi), StringDefault.SQLServer902);
            }
            if (!string.IsNullOrEmpty(model.NeiMo))
            {
                // The escaped NeiMo value is placed three times between four constant fragments.
                string[] words = new string[8];
                words[0] = state;
                words[1] = StringDefault.SQLServer1050;
                words[2] = EscapeSqlLiteral(model.NeiMo);
                words[3] = StringDefault.SQLServer1053;
                words[4] = EscapeSqlLiteral(model.NeiMo);
                words[5] = StringDefault.SQLServer1056;
                words[6] = EscapeSqlLiteral(model.NeiMo);
                words[7] = StringDefault.SQLServer1059;
                state = string.Concat(words);
            }
            // Only three ZpRcfs values add a clause; any other value, null included, adds nothing.
            if (model.ZpRcfs == StringDefault.SQLServer1061)
            {
                state = string.Concat(state, StringDefault.SQLServer1062);
            }
            else if (model.ZpRcfs == StringDefault.SQLServer1063)
            {
                state = string.Concat(state, StringDefault.SQLServer1064);
            }
            else if (model.ZpRcfs == StringDefault.SQLServer1065)
            {
                state = string.Concat(state, StringDefault.SQLServer1066);
            }
            // Appends the label fragment for the user's unit and end date to the base SQL.
            sql = string.Concat(sql, GetLabelContent(model.UserUnit, DataBaseContants.SQLServer4292325, DataBaseContants.SQLServer7162653, model.EndDate));
            string[] parts = new string[5];
            parts[0] = DataBaseContants.SQLServer8185058;
            parts[1] = sql;
            parts[2] = DataBaseContants.SQLServer8187028;
            parts[3] = model.StatisticalScope;
            // ProductType gets the same brace doubling as the scope, because both are part of the
            // format string. DaBaoshi and state are format arguments, so their braces need no
            // doubling.
            parts[4] = EscapeSqlLiteral(model.ProductType)?.Replace("{", "{{").Replace("}", "}}");
            // {0} receives the escaped DaBaoshi and {1} receives the collected state clause.
            string praSql = string.Format(string.Concat(parts), EscapeSqlLiteral(model.DaBaoshi), state);
            // Only the first table of the returned data set is used.
            return SQLHelper.GetInstance().GetDataBase(model.UserUnit).ExecuteDataSet(praSql).Tables[0];
            }
        #endregion
        #region 接H型获取库存程序接口
        /// <summary>
        /// 获取H型库存程序接口数据
        /// </summary>
        /// <param name="back">H型获取库存程序接口model</param>
        /// <returns>返回结果集</returns>
        public override DataTable GetGoodsNumber(GetGoodsNumberRootObject back)
        {
            // dt is filled by FillDataTable and returned as the result.
            DataTable dt = new DataTable();
            string sqlwhere = "";
            string sql = "";
            // Each non-empty code adds an equality test on alias a; for example, PUnit_code P1
            // adds " and a.Bpcode='P1' ".
            if (CommonTools.ConvertToString(back.PUnit_code) != "")
            {
                sqlwhere += CommonTools.StringFormat(" and a.{0}='{1}' ", "Bpcode", EscapeSqlLiteral(back.PUnit_code));
            }
            if (CommonTools.ConvertToString(back.departdr) != "")
            {
                sqlwhere += CommonTools.StringFormat(" and a.{0}='{1}'", "Idpcode", EscapeSqlLiteral(back.departdr));
            }
            // A non-empty isGetZero appends its clause and selects a different template; otherwise
            // the plain where string fills the second template.
            if (!string.IsNullOrEmpty(back.isGetZero))
            {
                sqlwhere = string.Concat(sqlwhere, DataBaseContants.SQLServer7705533, EscapeSqlLiteral(back.isGetZero), DataBaseContants.SQLServer30185);
                sql = string.Format(DataBaseContants.SQLServer8187745, sqlwhere);
            }
            else
            {
                sql = string.Format(DataBaseContants.SQLServer8190503, sqlwhere);
            }
            return SQLHelper.GetInstance().GetDataBase(back.UserUnit).FillDataTable(sql, dt);
            }
        #endregion
        /// <summary>
        /// G采购定额消耗明细统计方法
        /// </summary>
        /// <param name="back">接口model</param>
        /// <returns></returns>
        public override System.Data.DataTable GetProcurementDetailStat(GetProcurementDetailObject back)
        {
            string nnum2 = "";
            string sllParameterName = string.Empty;
            string sllWhere = string.Empty;
            string endDateWhere = string.Empty;
            string sllStr = string.Empty;
            // Four label fragments built from back.sll and the end date are joined in this order
            // into sllStr.
            sllParameterName = GetLabelContent(back.sll, DataBaseContants.SQLServer4292255, DataBaseContants.SQLServer4569967, back.endDate);
            sllWhere = GetLabelContent(back.sll, DataBaseContants.SQLServer4292325, DataBaseContants.SQLServer5995654, back.endDate);
            endDateWhere = GetLabelContent(back.sll, DataBaseContants.SQLServer4292149, DataBaseContants.SQLServer4570013, back.endDate);
            nnum2 = GetLabelContent(back.sll, DataBaseContants.SQLServer4292291, DataBaseContants.SQLServer8192429, back.endDate);
            sllStr = sllParameterName + sllWhere + endDateWhere + nnum2;
            string fnum = string.Empty;
            // fnum stays empty unless parti equals one constant; it fills placeholder {7}.
            if (back.parti == StringDefault.SQLServer595)
            {
                fnum = DataBaseContants.SQLServer8192446;
            }
            // Registers a statement built from the unit code on the request object before the
            // query is assembled.
            back.AddSQLStatement(FormatStatement(DataBaseContants.SQLServer4570164, back.PUnit_code));
            string whereClause = "";

            // isGetZero selects one of six where clauses. Any other value, null included, takes
            // the default clause. The result fills placeholder {8}.
            if (back.isGetZero == DataBaseContants.SQLServer22588)
            {
                whereClause = DataBaseContants.SQLServer4570183;
            }
            else if (back.isGetZero == DataBaseContants.SQLServer114708)
            {
                whereClause = DataBaseContants.SQLServer4570222;
            }
            else if (back.isGetZero == DataBaseContants.SQLServer114722)
            {
                whereClause = DataBaseContants.SQLServer4570263;
            }
            else if (back.isGetZero == DataBaseContants.SQLServer24680)
            {
                whereClause = DataBaseContants.SQLServer4570308;
            }
            else if (back.isGetZero == DataBaseContants.SQLServer114747)
            {
                whereClause = DataBaseContants.SQLServer4570351;
            }
            else if (back.isGetZero == DataBaseContants.SQLServer24444)
            {
                whereClause = DataBaseContants.SQLServer4570396;
            }
            else
            {
                whereClause = DataBaseContants.SQLServer8192521;
            }
            // The template wraps sllStr between two constant parts; the nine arguments below fill
            // placeholders {0} to {8}.
            string sql = DataBaseHelp.GetSQLManagerStatement(DataBaseContants.SQLServer8192578, sllStr, DataBaseContants.SQLServer8195622);
            object[] sqlParams = new object[9];
            sqlParams[0] = EscapeSqlLiteral(back.materialType);
            sqlParams[1] = EscapeSqlLiteral(back.repairCode);
            sqlParams[2] = EscapeSqlLiteral(back.repairType);
            sqlParams[3] = EscapeSqlLiteral(back.minorType);
            sqlParams[4] = EscapeSqlLiteral(back.PUnit_code);
            sqlParams[5] = EscapeSqlLiteral(back.dutyDepart);
            sqlParams[6] = EscapeSqlLiteral(back.agent);
            sqlParams[7] = fnum;
            sqlParams[8] = whereClause;
            // Slots 0 to 6 hold escaped request fields, while fnum and whereClause come only from
            // constants.
            string sqls = string.Format(sql, sqlParams);
            // Runs on the database chosen by back.sll and returns the first table.
            return SQLHelper.GetInstance().GetDataBase(back.sll).ExecuteDataSet(sqls).Tables[0];
           }
    }
}
