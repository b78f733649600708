/*
 * Three report queries are built from StringResources templates, each run against the database
 * named on its request object through DtHelper.GetWebSQLHelper, and each returned as one
 * DataTable. Request fields decide which fragments enter the SQL: ProcType adds a date range,
 * typeid and CheckType choose a fragment, and groupby, CusCode, backtype and SortType shape the
 * lost-customer query. The schedule and lost-customer reports also splice in text from
 * GetLimitTable, and the schedule report adds columns from GetTaskColumn, before the combined text
 * is used as a format template. Only the lost-customer report sends values as SqlParameter
 * objects; the others place the dates directly in the text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using System.Data.SqlClient;
using System.IO;
using Model;
using Model.JsonClass;
using Holders;


namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface :BasePhoneInterface
    {
        #region 大项统计表新方法
        /// <summary>
        /// 大项统计表新方法
        /// </summary>
        /// <param name="model"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public override DataTable GetStatsBoardOfETypeSaleReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            string sql = "";

            //添加检索条件
            string commandText = "";
            // The EndTime/BeginTime range is built only when the ProcType emptiness flag equals
            // the configured constant; otherwise commandText stays empty and fills the template's
            // placeholder with nothing.
            if ((string.IsNullOrEmpty(model.ProcType) ? 1 : 0) == IntConstants.Get(288316))
            {
                // Concat joins the slots in index order, so the placement of each fragment follows
                // its IntConstants index.
                string[] data = new string[IntConstants.Get(288320)];
                data[IntConstants.Get(288324)] = StringResources.GetString(6258116);
                data[IntConstants.Get(288328)] = EndTime;
                data[IntConstants.Get(288332)] = StringResources.GetString(6258151);
                data[IntConstants.Get(288336)] = BeginTime;
                data[IntConstants.Get(288340)] = StringResources.GetString(28787);
                commandText = string.Concat(data);
            }

            sql = string.Format(StringResources.GetString(6290649), commandText);

            // The generated SQL goes through ObjectTextFormatter.Format before it is run.
            return DtHelper.GetWebSQLHelper(model.DBName).Query(ObjectTextFormatter.Format(sql)).Tables[IntConstants.Get(288344)];
        }
        #endregion
        #region 获取任务排班表
        /// <summary>
        /// 获取任务排班表
        /// </summary>
        /// <param name="back"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public override DataTable GetTaskScheduleReport(GetTaskScheduleReportObject back, string begindate, string enddate)
        {
            string time = string.Empty;
            string left = "";
            // left is filled only when CheckType matches; typeid then decides which of the two
            // fragments is used. Any other CheckType leaves left empty in the template.
            if (back.typeid == StringResources.GetString(22585))
            {
                if (back.CheckType == StringResources.GetString(4738987))
                {
                    left = StringResources.GetString(5309127);
                }
            }
            else
            {
                if (back.CheckType == StringResources.GetString(4738987))
                {
                    left = StringResources.GetString(5309200);
                }
            }
            string colName = StringResources.GetString(35630);
            // Whatever GetLimitTable returns is appended to the base column text and ends up
            // inside the template that string.Format reads next.
            colName = colName + this.GetLimitTable(back.DbName, StringResources.GetString(4292149), StringResources.GetString(5309271), back.LoginID);

            string[] Array = new string[IntConstants.Get(288348)];
            Array[IntConstants.Get(288352)] = StringResources.GetString(6292281);
            // GetTaskColumn is called three times with the same brand, branch and type, and the
            // last two calls also share their final argument; each call's output lands between
            // fixed fragments.
            Array[IntConstants.Get(288356)] = this.GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, StringResources.GetString(18500));
            Array[IntConstants.Get(288360)] = StringResources.GetString(5310201);
            Array[IntConstants.Get(288364)] = this.GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, StringResources.GetString(18509));
            Array[IntConstants.Get(288368)] = StringResources.GetString(5310523);
            Array[IntConstants.Get(288372)] = this.GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, StringResources.GetString(18509));
            Array[IntConstants.Get(288376)] = StringResources.GetString(6293165);
            Array[IntConstants.Get(288380)] = colName;
            Array[IntConstants.Get(288384)] = StringResources.GetString(6295979);
            // The joined text is itself a format template, so a literal brace in any spliced
            // fragment would be read as a placeholder and make string.Format throw.
            string getsql = string.Concat(Array);

            // The template's placeholders receive the brand, both dates, the type, the branch code
            // and the left fragment, at the positions given by these IntConstants indexes.
            object[] values = new object[IntConstants.Get(288388)];
            values[IntConstants.Get(288392)] = back.BrandID;
            values[IntConstants.Get(288396)] = begindate;
            values[IntConstants.Get(288400)] = enddate;
            values[IntConstants.Get(288404)] = back.typeid;
            values[IntConstants.Get(288408)] = back.BranchCode;
            values[IntConstants.Get(288412)] = left;
            time = string.Format(getsql, values);
            return DtHelper.GetWebSQLHelper(back.DbName).Query(time).Tables[IntConstants.Get(288416)];
        }
        #endregion
        #region 流失客户报表

        /// <summary>
        /// 流失客户报表
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public override DataTable LossCustomerReport(LossCustomerReportObject m)
        {
            string sql = string.Empty;
            string commandText = string.Empty;
            string strWhere = string.Empty;
            string strWhere1 = string.Empty;
            string strWhere2 = string.Empty;
            System.Text.StringBuilder stringBuilder = new StringBuilder();
            // All four parameters are sent with the query whichever filters are appended, and
            // CusCode is bound under two separate parameter names.
            SqlParameter[] paremeter = new SqlParameter[IntConstants.Get(288420)];
            paremeter[IntConstants.Get(288424)] = new SqlParameter(StringResources.GetString(4728958), m.DepartID);
            paremeter[IntConstants.Get(288428)] = new SqlParameter(StringResources.GetString(4790084), m.CusStatusName);
            paremeter[IntConstants.Get(288432)] = new SqlParameter(StringResources.GetString(4952142), m.CusCode);
            paremeter[IntConstants.Get(288436)] = new SqlParameter(StringResources.GetString(4952179), m.CusCode);
            // The DepartID fragment is added only when the emptiness flag equals the configured
            // constant.
            if ((string.IsNullOrEmpty(m.DepartID) ? 1 : 0) == IntConstants.Get(288440))
            {
                stringBuilder.Append(StringResources.GetString(4952214));
            }
            // A status filter sets both strWhere1 and strWhere2, the second through
            // SingleArgFormatter with the status name, and each goes into its own template slot.
            if ((string.IsNullOrEmpty(m.CusStatusName) ? 1 : 0) == IntConstants.Get(288444))
            {
                strWhere1 = StringResources.GetString(6296207);
                strWhere2 = strWhere2 + SingleArgFormatter.Format(StringResources.GetString(4952415), m.CusStatusName);
            }
            string @case = m.groupby;
            // groupby picks one of two fragments for two matching values; any other value,
            // including null, falls through to the CusCode tests.
            if ((@case) == StringResources.GetString(4952452))
            {
                stringBuilder.Append(StringResources.GetString(4952504));
            }
            else if ((@case) == StringResources.GetString(4952479))
            {
                stringBuilder.Append(StringResources.GetString(4952567));
            }
            else
            {
                // These two tests compare the same emptiness flag with two different constants, so
                // which fragments are appended depends on those constants.
                if ((string.IsNullOrEmpty(m.CusCode) ? 1 : 0) == IntConstants.Get(288448))
                {
                    stringBuilder.Append(StringResources.GetString(4952616));
                }
                if ((string.IsNullOrEmpty(m.CusCode) ? 1 : 0) == IntConstants.Get(288452))
                {
                    stringBuilder.Append(StringResources.GetString(4952816));
                }
                // With an empty CusCode this appends when constant 288460 is non-zero; otherwise
                // the inner flag is 0, so it appends only when constant 288456 equals 0.
                if ((string.IsNullOrEmpty(m.CusCode) ? IntConstants.Get(288460) : ((string.IsNullOrEmpty(m.CusCode) ? 1 : 0) == IntConstants.Get(288456) ? 1 : 0)) != 0)
                {
                    stringBuilder.Append(StringResources.GetString(4952988));
                }
            }
            string type = m.backtype;
            // backtype picks the base of commandText, and the SortType check then adds one of two
            // suffixes to it.
            if (type == StringResources.GetString(4953356))
            {
                commandText = StringResources.GetString(6296274);
            }
            else
            {
                commandText = StringResources.GetString(4953478);
            }
            commandText = commandText + ((m.SortType == StringResources.GetString(22588)) ? StringResources.GetString(4739193) : StringResources.GetString(4739180));
            strWhere = this.GetLimitTable(m.DBName, StringResources.GetString(4292325), StringResources.GetString(4748563), m.UserID);
            // The GetLimitTable text sits inside the template itself rather than in an argument,
            // so string.Format reads it like the rest of the template.
            string template = StringResources.GetString(6296365) + strWhere + StringResources.GetString(6303857);
            object[] values = new object[IntConstants.Get(288464)];
            values[IntConstants.Get(288468)] = Convert.ToString(stringBuilder);
            values[IntConstants.Get(288472)] = commandText;
            values[IntConstants.Get(288476)] = strWhere1;
            values[IntConstants.Get(288480)] = strWhere2;
            sql = string.Format(template, values);
            // The formatted SQL and the four parameters are sent together, and the result table is
            // picked by the configured index.
            return DtHelper.GetWebSQLHelper(m.DBName).Query(sql, paremeter).Tables[IntConstants.Get(288484)];
        }
        #endregion
    }
}
