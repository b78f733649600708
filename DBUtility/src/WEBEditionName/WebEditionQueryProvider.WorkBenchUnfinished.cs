/*
 * Builds paged SQL queries for a picker list and two workbench lists, plus two unpaged lookups,
 * all run through the helper that DtHelper.GetWebSQLHelper returns for the given database name.
 * Each paged method first runs a count query over its filter and writes that row count into the
 * ref parameter. It then builds the page query by joining resource text, the page size, the page
 * number and the filter, with the filter placed twice. The SQL text, the array sizes and the slot
 * numbers all come from StringResources and IntConstants, so the statements are not spelled out in
 * this code. Caller values reach the SQL either as SqlParameter values or through EscapeSqlLiteral
 * before concatenation.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// Fills count with the number of rows the filter matches and returns one page. The same
        /// parameters array is bound to both the count query and the page query, so both see the
        /// same ParID and search values.
        /// </summary>
        public override DataTable GetBelratorPtypeTable(Model.Web_Query.BelratorSelector model, ref int count, string DBName)
        {
            #region 拼接条件
            string strWhere = "";
            SqlParameter[] parameters = new SqlParameter[IntConstants.Get(83032)];
            // Falls back to resource text when ParID is null or empty, so the first parameter
            // always carries a non-null value.
            string sString = StringResources.GetString(151408);
            if (!string.IsNullOrEmpty(model.ParID))
            {
                sString = model.ParID;
            }
            parameters[IntConstants.Get(83036)] = new SqlParameter(StringResources.GetString(151395), sString);
            // When SearchStr has text, it is trimmed and wrapped on both sides by the same
            // resource text; otherwise the value is an empty string. The next parameter gets the
            // identical value, so one search text feeds two placeholders.
            parameters[IntConstants.Get(83040)] = new SqlParameter(StringResources.GetString(151419), !string.IsNullOrEmpty(model.SearchStr) ? (StringResources.GetString(139251) + model.SearchStr.Trim() + StringResources.GetString(139251)) : "");
            parameters[IntConstants.Get(83044)] = new SqlParameter(StringResources.GetString(151438), !string.IsNullOrEmpty(model.SearchStr) ? (StringResources.GetString(139251) + model.SearchStr.Trim() + StringResources.GetString(139251)) : "");

            #endregion
            strWhere = strWhere + StringResources.GetString(154293);

            // The emptiness test yields 1 for empty and 0 otherwise. When it equals the looked-up
            // constant, strWhere is replaced, not appended to, so the text added just above is
            // dropped.
            if ((string.IsNullOrEmpty(model.SearchStr) ? 1 : 0) == IntConstants.Get(83048))
            {
                strWhere = StringResources.GetString(154332);
            }
            // count is the number of rows the count query returns, not a value read from a column,
            // so the whole filtered set is fetched to size it.
            count = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(154486) + strWhere, parameters).Tables[IntConstants.Get(83052)].Rows.Count;

            // A second helper is obtained for the page query rather than reusing the one used for
            // the count.
            DbHelperSQL DbHelperSQL = DtHelper.GetWebSQLHelper(DBName);
            string[] strField = new string[IntConstants.Get(83056)];
            strField[IntConstants.Get(83060)] = StringResources.GetString(151751);
            // strField2 and strField3 are other names for the same array, so writes through them
            // fill strField's slots.
            string[] strField2 = strField;
            int index2 = IntConstants.Get(83064);
            int num = model.PageSize;
            strField2[index2] = num.ToString();
            strField[IntConstants.Get(83068)] = StringResources.GetString(154581);
            // The filter goes into the text twice, here and again below, so both parts of the page
            // query apply the same conditions and parameters.
            strField[IntConstants.Get(83072)] = strWhere;
            strField[IntConstants.Get(83076)] = StringResources.GetString(1517730);
            string[] strField3 = strField;
            int index3 = IntConstants.Get(83080);
            num = model.PageIndex;
            strField3[index3] = num.ToString();
            strField[IntConstants.Get(83084)] = StringResources.GetString(1517803);
            strField[IntConstants.Get(83088)] = strWhere;
            strField[IntConstants.Get(83092)] = StringResources.GetString(1517892);
            return DbHelperSQL.Query(string.Concat(strField), parameters).Tables[IntConstants.Get(83096)];
        }

        /// <summary>
        /// Runs one fixed resource query with no parameters and returns its first result table
        /// unchanged.
        /// </summary>
        public override DataTable GetDepartmentSelect(string DBName)
        {
            string strSql = StringResources.GetString(157327);
            DataTable Dt_Department = DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[IntConstants.Get(83496)];
            return Dt_Department;
        }

        /// <summary>
        /// Callers must pass finished SQL text for where, since string.Format inserts it into the
        /// resource template without change.
        /// </summary>
        public override DataTable GetImagesZipFromBtype(string where, string DBName)
        {
            string WhereFlag = StringResources.GetString(157487);
            WhereFlag = string.Format(WhereFlag, where);
            DataTable Dt_Image = DtHelper.GetWebSQLHelper(DBName).Query(WhereFlag).Tables[IntConstants.Get(83500)];
            return Dt_Image;
        }

        /// <summary>
        /// TeamID, UserID, BTypeID and BillDate each add one condition when their emptiness test
        /// matches the looked-up constant, and the conditions accumulate in that order. Paging
        /// takes page and pageSize as arguments, whereas GetBelratorPtypeTable reads them from its
        /// model.
        /// </summary>
        public override DataTable GetBelratorWorkBenchUnfinishedBody(Model.Web_Query.WorkBenchUnfinishedBody wufb, ref int count, int page, int pageSize, string DBName)
        {
            string strWhere = "";
            if ((string.IsNullOrEmpty(wufb.TeamID) ? 1 : 0) == IntConstants.Get(83504))
            {
                // The value passes through EscapeSqlLiteral and sits between the condition's
                // resource prefix and its closing text.
                strWhere = strWhere + StringResources.GetString(158931) + EscapeSqlLiteral(wufb.TeamID) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(wufb.UserID) ? 1 : 0) == IntConstants.Get(83508))
            {
                strWhere = strWhere + StringResources.GetString(158968) + EscapeSqlLiteral(wufb.UserID) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(wufb.BTypeID) ? 1 : 0) == IntConstants.Get(83512))
            {
                strWhere = strWhere + StringResources.GetString(159007) + EscapeSqlLiteral(wufb.BTypeID) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(wufb.BillDate) ? 1 : 0) == IntConstants.Get(83516))
            {
                strWhere = strWhere + StringResources.GetString(159044) + EscapeSqlLiteral(wufb.BillDate) + StringResources.GetString(18361);
            }

            // The count query runs with no parameters, because every filter value has already been
            // written into the text.
            count = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(159085) + strWhere).Tables[IntConstants.Get(83520)].Rows.Count;
            DbHelperSQL DbHelperSQL = DtHelper.GetWebSQLHelper(DBName);
            string[] strField = new string[IntConstants.Get(83524)];
            strField[IntConstants.Get(83528)] = StringResources.GetString(151751);
            strField[IntConstants.Get(83532)] = pageSize.ToString();
            strField[IntConstants.Get(83536)] = StringResources.GetString(159229);
            strField[IntConstants.Get(83540)] = page.ToString();
            strField[IntConstants.Get(83544)] = StringResources.GetString(159881);
            strField[IntConstants.Get(83548)] = strWhere;
            strField[IntConstants.Get(83552)] = StringResources.GetString(160323);
            strField[IntConstants.Get(83556)] = strWhere;
            strField[IntConstants.Get(83560)] = StringResources.GetString(160368);
            return DbHelperSQL.Query(string.Concat(strField)).Tables[IntConstants.Get(83564)];
        }

        /// <summary>
        /// posId and EndDate form one paired condition. madeBy, chk3 and contracttype share one
        /// closing text, and billType uses its own.
        /// </summary>
        public override DataTable GetBelratorWorkBenchUnfinishedIndex(Model.Web_Query.WorkBenchUnfinishedIndex wufi, ref int count, int page, int pageSize, string DBName)
        {
            string strWhere = "";
            // When posId is empty, the test takes the looked-up constant itself. Otherwise it
            // becomes 1 only if EndDate's emptiness flag equals the other constant. The paired
            // condition is added when the result is non-zero.
            if ((string.IsNullOrEmpty(wufi.posId) ? IntConstants.Get(83572) :
                ((string.IsNullOrEmpty(wufi.EndDate) ? 1 : 0) == IntConstants.Get(83568) ? 1 : 0)) != 0)
            {
                // The current filter, both escaped values and the resource texts around them are
                // joined in one concatenation that becomes the new filter.
                string[] temp = new string[IntConstants.Get(83576)];
                temp[IntConstants.Get(83580)] = strWhere;
                temp[IntConstants.Get(83584)] = StringResources.GetString(160409);
                temp[IntConstants.Get(83588)] = EscapeSqlLiteral(wufi.posId);
                temp[IntConstants.Get(83592)] = StringResources.GetString(160466);
                temp[IntConstants.Get(83596)] = EscapeSqlLiteral(wufi.EndDate);
                temp[IntConstants.Get(83600)] = StringResources.GetString(18361);
                strWhere = string.Concat(temp);
            }
            if ((string.IsNullOrEmpty(wufi.madeBy) ? 1 : 0) == IntConstants.Get(83604))
            {
                strWhere = strWhere + StringResources.GetString(160481) + EscapeSqlLiteral(wufi.madeBy) + StringResources.GetString(23163);
            }
            if ((string.IsNullOrEmpty(wufi.chk3) ? 1 : 0) == IntConstants.Get(83608))
            {
                strWhere = strWhere + StringResources.GetString(160526) + EscapeSqlLiteral(wufi.chk3) + StringResources.GetString(23163);
            }
            if ((string.IsNullOrEmpty(wufi.contracttype) ? 1 : 0) == IntConstants.Get(83612))
            {
                strWhere = strWhere + StringResources.GetString(160569) + EscapeSqlLiteral(wufi.contracttype) + StringResources.GetString(23163);
            }
            if ((string.IsNullOrEmpty(wufi.billType) ? 1 : 0) == IntConstants.Get(83616))
            {
                strWhere = strWhere + StringResources.GetString(160612) + EscapeSqlLiteral(wufi.billType) + StringResources.GetString(160663);
            }
            // count is again the row count of the full filtered result, taken before paging.
            count = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(160668) + strWhere).Tables[IntConstants.Get(83620)].Rows.Count;
            DbHelperSQL DbHelperSQL = DtHelper.GetWebSQLHelper(DBName);
            string[] strField = new string[IntConstants.Get(83624)];
            strField[IntConstants.Get(83628)] = StringResources.GetString(151751);
            strField[IntConstants.Get(83632)] = pageSize.ToString();
            strField[IntConstants.Get(83636)] = StringResources.GetString(160814);
            strField[IntConstants.Get(83640)] = page.ToString();
            strField[IntConstants.Get(83644)] = StringResources.GetString(161640);
            strField[IntConstants.Get(83648)] = strWhere;
            strField[IntConstants.Get(83652)] = StringResources.GetString(162172);
            strField[IntConstants.Get(83656)] = strWhere;
            strField[IntConstants.Get(83660)] = StringResources.GetString(162217);
            return DbHelperSQL.Query(string.Concat(strField)).Tables[IntConstants.Get(83664)];
        }
    }
}
