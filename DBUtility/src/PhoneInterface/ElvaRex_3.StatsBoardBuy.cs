/*
 * Serves three purchase statistics board calls, each building its SQL from resource fragments plus
 * caller values and running it on the account's web SQL helper. The summary call splices
 * permission-dependent fragments into one batch and returns four of its result tables keyed by
 * name. The list call may add a date-range filter. The trend call runs two queries and returns a
 * single value plus a table. RequireDateText checks date text before it is concatenated into SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
using Model;
using Model.JsonClass;
using Holders;
namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
         
        /// <summary>
        /// s98-4
        /// 入仓单统计面板-数据汇总条的统计
        /// </summary>
        public override Dictionary<string, object> GetStatsBoardOfInstantSumReports(GetStatsBoardOfInstantSumReportsObject model)
        {
            #region
            string SearchDateField = "", TotalMoneyPart = "", TotalRevenuePart = "", where2 = "";
            System.Data.DataTable table = new System.Data.DataTable();
            System.Data.DataSet ds = new System.Data.DataSet();
            Dictionary<string, object> dicInfo = new Dictionary<string, object>();
            StringBuilder sbSql = new StringBuilder();


            // Each fragment comes from GetLimitTable for this database and login and is spliced
            // raw into the batch, so its text must be valid SQL at the place it is inserted.
            SearchDateField = this.GetLimitTable(model.DbName, StringResources.GetString(4440967), StringResources.GetString(4901990), model.LoginID);
            TotalMoneyPart = this.GetLimitTable(model.DbName, StringResources.GetString(4292325), StringResources.GetString(4902009), model.LoginID);
            where2 = this.GetLimitTable(model.DbName, StringResources.GetString(4292255), StringResources.GetString(4863291), model.LoginID);
            TotalRevenuePart = this.GetLimitTable(model.DbName, StringResources.GetString(4292183), StringResources.GetString(4836708), model.LoginID);


            #region 统计柱形图数据


            // Appended in sequence, these pieces form one multi-statement batch whose result sets
            // are read by index after the query.
            sbSql.Append(StringResources.GetString(4902175));
            sbSql.Append(StringResources.GetString(4902575));
            sbSql.Append(StringResources.GetString(4902640));
            sbSql.Append(StringResources.GetString(4902782));
            sbSql.Append(StringResources.GetString(4903172) + TotalMoneyPart + StringResources.GetString(4903203));
            sbSql.Append(StringResources.GetString(7325998));
            sbSql.Append(StringResources.GetString(4903633));
            sbSql.Append(StringResources.GetString(4903801));
            sbSql.Append(StringResources.GetString(4903979) + SearchDateField);
            sbSql.Append(StringResources.GetString(4904223));
            sbSql.Append(StringResources.GetString(7326376));
            sbSql.Append(StringResources.GetString(4905155));
            sbSql.Append(StringResources.GetString(4905287) + SearchDateField);
            sbSql.Append(StringResources.GetString(4905531));
            sbSql.Append(StringResources.GetString(7326376));
            sbSql.Append(StringResources.GetString(4906171));
            sbSql.Append(StringResources.GetString(7326642));
            sbSql.Append(StringResources.GetString(7326898) + TotalRevenuePart + StringResources.GetString(7327084));
            sbSql.Append(where2);
            sbSql.Append(StringResources.GetString(7327173));
            sbSql.Append(StringResources.GetString(4907064) + TotalMoneyPart + StringResources.GetString(4907173));
            sbSql.Append(StringResources.GetString(4907300) + TotalMoneyPart + StringResources.GetString(4907415));
            sbSql.Append(StringResources.GetString(4907631));
            sbSql.Append(StringResources.GetString(4907706));
            sbSql.Append(StringResources.GetString(4908136));
            sbSql.Append(StringResources.GetString(4908173));
            sbSql.Append(StringResources.GetString(4908525));
            sbSql.Append(StringResources.GetString(4908542));
            sbSql.Append(StringResources.GetString(4908633) + TotalMoneyPart + StringResources.GetString(4908694));
            sbSql.Append(StringResources.GetString(4908846));
            sbSql.Append(StringResources.GetString(4908885));
            sbSql.Append(StringResources.GetString(4909181));
            sbSql.Append(StringResources.GetString(4909357));
            sbSql.Append(StringResources.GetString(4909547));

            #endregion

            // One round trip returns several result sets; four are picked by configured indexes
            // and stored under resource-defined keys.
            ds = DtHelper.GetWebSQLHelper(model.DbName).Query(sbSql.ToString());
            dicInfo.Add(StringResources.GetString(4909791), ds.Tables[IntConstants.Get(309580)]);
            dicInfo.Add(StringResources.GetString(4909812), ds.Tables[IntConstants.Get(309584)]);
            dicInfo.Add(StringResources.GetString(4909839), ds.Tables[IntConstants.Get(309588)]);
            dicInfo.Add(StringResources.GetString(4909870), ds.Tables[IntConstants.Get(309592)]);


            return dicInfo;

            #endregion
        }

        /// <summary>
        /// s98-3
        /// 采购列表
        /// </summary>
        public override DataTable GetStatsBoardOfBuyReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            #region
            string where = "", sq = "";


            // The empty/non-empty state of ProcType is turned into 1 or 0 and compared with a
            // configured constant, which decides whether the date range filter is applied.
            if ((string.IsNullOrEmpty(model.ProcType) ? 1 : 0) == IntConstants.Get(309596))
            {
                // Dates are checked before concatenation; an unparsable value throws
                // ArgumentException and no query runs.
                BeginTime = RequireDateText(BeginTime);
                EndTime = RequireDateText(EndTime);

                where = StringResources.GetString(4909899) + EndTime + StringResources.GetString(4909946) + BeginTime + StringResources.GetString(28787);
            }

            // When the condition fails, where is empty and the format receives no filter.
            sq = string.Format(StringResources.GetString(7327220), where);
           
            return DtHelper.GetWebSQLHelper(model.DBName).Query(sq).Tables[IntConstants.Get(309624)];
            #endregion
        }

        /// <summary>
        /// s98-3
        /// 采购趋势图
        /// </summary>   
        public override Dictionary<string, object> GetStatsBoardOfBuyTrendReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime, string Type)
        {
            #region
            // td keeps its default resource text when the first query returns no rows.
            string sq = "", td = StringResources.GetString(22585), field = "", field2 = "";
            DataTable table = new DataTable();
            Dictionary<string, object> dataInfo = new Dictionary<string, object>();

            BeginTime = RequireDateText(BeginTime);
            EndTime = RequireDateText(EndTime);

            // Type selects one pair of field expressions, and both queries below use that same
            // pair.
            if (Type == StringResources.GetString(4911699))
            {
                field = StringResources.GetString(4911706);
                field2 = StringResources.GetString(4911747);
            }
            else
            {
                field = StringResources.GetString(4912669);
                field2 = StringResources.GetString(4912732);
            }

            // The first query uses only the checked dates and the chosen fields; its first cell
            // becomes td.
            sq = StringResources.GetString(7328850) + field2 + StringResources.GetString(4913044) + field + StringResources.GetString(4913246)
                + BeginTime + StringResources.GetString(4913287) + EndTime + StringResources.GetString(18361);

            table = DtHelper.GetWebSQLHelper(model.DBName).Query(sq).Tables[IntConstants.Get(309668)];


            if (table.Rows.Count > IntConstants.Get(309672))
            {

                td = table.Rows[IntConstants.Get(309676)][IntConstants.Get(309680)].ToString();

            }

            // The ProcType format receives BeginTime, EndTime, field2 and field; the other format
            // receives only BeginTime, field2 and field.
            if (model.ProcType == StringResources.GetString(4913330))
            {
                string sqlFormat = StringResources.GetString(7329036);
                sq = string.Format(sqlFormat, BeginTime, EndTime, field2, field);
            }
            else
            {
                sq = string.Format(StringResources.GetString(7330608), BeginTime, field2, field);
            }

            table = DtHelper.GetWebSQLHelper(model.DBName).Query(sq).Tables[IntConstants.Get(309704)];

            // The result carries td and the trend table under two resource keys.
            dataInfo.Add(StringResources.GetString(4556207), td);
            dataInfo.Add(StringResources.GetString(4916767), table);

            return dataInfo;
            #endregion



        }

        /// <summary>
        /// Null or empty input is returned as is; parsable text is returned unchanged, not
        /// reformatted.
        /// </summary>
        private static string RequireDateText(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            DateTime parsed;
            // Invariant culture is tried first, then the current culture; text such as "abc" fails
            // both and throws.
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed)
                || DateTime.TryParse(value, out parsed))
            {
                return value;
            }
            throw new ArgumentException("Invalid date value.");
        }

    }
}
