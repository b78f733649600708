/*
 * Builds a paged per-employee dispatch report query from SQL fragments held in StringResources,
 * choosing fragments by which model fields are filled, and runs it as one text command that
 * returns several tables. Optional filters are appended to a where string in a fixed order. Their
 * values travel separately as positional arguments, so each fragment's placeholders and the
 * argument order must stay in step. The other two overrides return empty objects without touching
 * the database.
 */
using System.Text;
using System.Data;
using RALMEVEL.HashObject;
using Model;
using Model.JsonClass;
using System.Web;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Fenveren_CRM手机接口类实现类
    /// </summary>
    public partial class DraleRa0 : BasePhoneInterface
    {
        /// <summary>
        /// 获取按员工统计的派单数情况报表
        /// </summary>
        /// <returns></returns>
        public override DataTable[] GetDispatchPercentageByEmployee(GetDispatchPercentageByEmployee model)
        {
            // Stays null, so no timeout of its own is set for the command.
            int? timeout = null;
            DataTable[] result = null;
            string where = string.Empty;
            string sql = StringResources.GetString(5425152);
            string itType = string.Empty;

            // The employee check is turned into 1 or 0 and compared with a constant from
            // IntConstants. On a match, the base sql is replaced by a second formatted resource
            // fragment.
            if ((IsEmployeeQuery(model.UserID, model.RealNameOrEmployeeId) ? 1 : 0) == IntConstants.Get(336832))
            {
                sql = string.Format(StringResources.GetString(9036815), new object[IntConstants.Get(336836)]);
            }

            // When StartTime is empty, the outcome rests only on a constant compared with zero.
            // Otherwise it is whether EndTime's emptiness flag equals a constant, so both times
            // decide whether the date fragment is added.
            bool hasDateRange = string.IsNullOrEmpty(model.StartTime)
                ? IntConstants.Get(336844) != 0
                : (string.IsNullOrEmpty(model.EndTime) ? 1 : 0) == IntConstants.Get(336840);
            if (hasDateRange)
            {
                where = string.Format(StringResources.GetString(5427727), new object[IntConstants.Get(336848)]);
            }

            if ((string.IsNullOrEmpty(model.RealName) ? 1 : 0) == IntConstants.Get(336852))
            {
                where = where + string.Format(StringResources.GetString(5428331), new object[IntConstants.Get(336856)]);
            }

            if ((string.IsNullOrEmpty(model.ItType) ? 1 : 0) == IntConstants.Get(336860))
            {
                // For this one resource value, itType stays empty and no type fragment is added.
                // The empty itType is still passed as the fifth argument.
                if (model.ItType != StringResources.GetString(22585))
                {
                    string type = model.ItType;
                    // Three known inputs are translated to other resource values before the query
                    // runs. Any other input is passed through unchanged.
                    if (type == StringResources.GetString(22588))
                    {
                        itType = StringResources.GetString(28622);
                    }
                    else if (type == StringResources.GetString(114708))
                    {
                        itType = StringResources.GetString(22585);
                    }
                    else if (type == StringResources.GetString(114722))
                    {
                        itType = StringResources.GetString(22588);
                    }
                    else
                    {
                        itType = model.ItType;
                    }
                    where = where + string.Format(StringResources.GetString(5428394), new object[IntConstants.Get(336864)]);
                }
            }

            using (DbContext context = DbContextFactory.CreateContext(CommHelper.Conn, model.UserID))
            {
                // The final text is the base sql, then the accumulated where string, then
                // HumanOrgId spliced directly into the third placeholder.
                string query = string.Format(StringResources.GetString(9038403), sql, where, model.HumanOrgId);
                // The seven arguments are positional: the five filter values, then a row range.
                // The range ends at Page times PageSize, and its start is derived from Page and
                // PageSize with two constants.
                PagedQueryArgs<string, string, string, string, string, int, int> args =
                    new PagedQueryArgs<string, string, string, string, string, int, int>(
                        model.RealNameOrEmployeeId,
                        model.StartTime,
                        model.EndTime,
                        model.RealName,
                        itType,
                        (model.Page - IntConstants.Get(336872)) * model.PageSize + IntConstants.Get(336876),
                        model.Page * model.PageSize);
                // Runs as a text command through the context created above. The context is
                // disposed when the using block ends, after the tables have been read.
                result = DbHelperQP.RunSPReturnMultiTable(context, query, args
                    , null, timeout, System.Data.CommandType.Text);
            }
            return result;
        }

        /// <summary>
        ///获取按员工统计的派单费信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDispatchPercentageBillList(GetDispatchPercentageByEmployee model)
        {
            // Returns a table with no columns or rows, and no query runs.
            return new DataTable();
        }
        public override HashObject GetDispatchGiveBackGoodsReport(GetDispatchGiveBackGoodsReportModel Model, ref DataTable dt1, ref DataTable dt2)
        {
            // Returns an empty HashObject, and the ref tables are left as the caller passed them.
            return new HashObject();
        }
    }
}
