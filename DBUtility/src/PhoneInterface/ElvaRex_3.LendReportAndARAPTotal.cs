/*
 * Serves printing in two ways. GetBTypeLendPTypeReport builds a filter from the request's
 * BTypeTerm, ETypeTerm, PTypeTerm and date values plus two GetLimitTable fragments. It runs the
 * filter on the web database and returns three single cells and one whole table. GetARAPTotal
 * reads one bill's row, copies its columns into a PrintARAP and hands that to SetARAPTotal, whose
 * result it returns. With no row it returns a bool instead. Both methods take the database name
 * per call and keep no state between calls.
 */
using DBUtility;
using Holders;
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 根据往来单位和购进还是销售返回打印模板上的配置项(识别报表模板)
        /// </summary>
        public override Dictionary<string, object> GetBTypeLendPTypeReport(Model.JsonClass.GetBTypeLendPTypeReportObject m)
        {
            // html becomes the first format argument. value becomes the second and stays empty
            // unless BillType matches. str holds GetLimitTable output that is concatenated into
            // the format text itself.
            string html = string.Empty, value = string.Empty, str = string.Empty;
            DataSet dsTemplateItems = new DataSet();
            Dictionary<string, object> returnDic = new Dictionary<string, object>();
            // Both limit fragments depend on m.Mid and are joined before formatting, so they are
            // not format arguments.
            str = str + this.GetLimitTable(m.DbName, StringResources.GetString(4292255), StringResources.GetString(4292264), m.Mid);
            str = str + this.GetLimitTable(m.DbName, StringResources.GetString(4292325), StringResources.GetString(5002583), m.Mid);

            // A term is appended only when its emptiness flag (1 for null or empty, otherwise 0)
            // equals its constant. Whether empty or filled terms add text therefore depends on
            // IntConstants, not on this code.
            if ((string.IsNullOrEmpty(m.BTypeTerm) ? 1 : 0) == IntConstants.Get(310692))
            {
                html = html + StringResources.GetString(5002608) + m.BTypeTerm + StringResources.GetString(222094);
            }
            if ((string.IsNullOrEmpty(m.ETypeTerm) ? 1 : 0) == IntConstants.Get(310696))
            {
                html = html + StringResources.GetString(5002651) + m.ETypeTerm + StringResources.GetString(222094);
            }
            if ((string.IsNullOrEmpty(m.PTypeTerm) ? 1 : 0) == IntConstants.Get(310700))
            {
                html = html + StringResources.GetString(5002696) + m.PTypeTerm + StringResources.GetString(222094);
            }

            // GetMoreLikes runs on PTypeTerm whatever the outcome of the check above.
            html = html + this.GetMoreLikes(StringResources.GetString(4292192), m.PTypeTerm);
            // When this holds, html is rebuilt from six parts: html, a fragment, BeginDate, a
            // fragment, EndDate and a fragment. Their slots and the array size come from
            // IntConstants. EndDate is used even though only BeginDate is tested.
            if ((string.IsNullOrEmpty(m.BeginDate) ? 1 : 0) == IntConstants.Get(310704))
            {
                string[] parts = new string[IntConstants.Get(310708)];
                parts[IntConstants.Get(310712)] = html;
                parts[IntConstants.Get(310716)] = StringResources.GetString(5002739);
                parts[IntConstants.Get(310720)] = m.BeginDate;
                parts[IntConstants.Get(310724)] = StringResources.GetString(160466);
                parts[IntConstants.Get(310728)] = m.EndDate;
                parts[IntConstants.Get(310732)] = StringResources.GetString(18361);
                html = string.Concat(parts);
            }
            // value is filled only when BillType equals this resource value; otherwise an empty
            // string is formatted in.
            if (m.BillType == StringResources.GetString(22585))
            {
                value = StringResources.GetString(5002941);
            }
            // html and value are the two format arguments, and str sits inside the format text, so
            // braces in str would be read as placeholders.
            string sql = string.Format(StringResources.GetString(7393948) + str + StringResources.GetString(7397352), html, value);
            // The finished SQL passes through ObjectTextFormatter.Format before Query runs it.
            dsTemplateItems = DtHelper.GetWebSQLHelper(m.DbName).Query(ObjectTextFormatter.Format(sql));

            // Table, row and column positions all come from IntConstants, and the result set must
            // contain each of them or indexing throws.
            returnDic.Add(StringResources.GetString(5011816), dsTemplateItems.Tables[IntConstants.Get(310736)].Rows[IntConstants.Get(310740)][IntConstants.Get(310744)]);
            returnDic.Add(StringResources.GetString(5011837), dsTemplateItems.Tables[IntConstants.Get(310748)].Rows[IntConstants.Get(310752)][IntConstants.Get(310756)]);
            returnDic.Add(StringResources.GetString(5011866), dsTemplateItems.Tables[IntConstants.Get(310760)].Rows[IntConstants.Get(310764)][IntConstants.Get(310768)]);
            returnDic.Add(StringResources.GetString(4916767), dsTemplateItems.Tables[IntConstants.Get(310772)]);
            return returnDic;
        }

        /// <summary>
        /// Callers get one of two types back: SetARAPTotal's result when the query finds a row,
        /// otherwise a boxed bool from comparing a constant with zero.
        /// </summary>
        public override object GetARAPTotal(string DBName, string BillNumberID, string BillType)
        {
            // The query text comes from a resource template with BillNumberID as its only
            // argument.
            string tableName = string.Format(StringResources.GetString(5011899), BillNumberID);
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(tableName).Tables[IntConstants.Get(310776)];

            Model.PrintARAP info = null;
            if (dt.Rows.Count > IntConstants.Get(310780))
            {
                // BillNumber keeps the argument as passed, while BillNumberID below is read from
                // the returned row.
                Model.PrintARAP printInfo = new PrintARAP();
                printInfo.BillNumber = BillNumberID;
                printInfo.DbName = DBName;
                printInfo.FlwjWh = StringResources.GetString(22585);
                printInfo.Type = BillType;

                // Every field below reads the row at an index taken from IntConstants, so each
                // index must point to an existing row.
                printInfo.BillNumberID = Convert.ToString(dt.Rows[IntConstants.Get(310784)][StringResources.GetString(5013789)]);

                printInfo.PrName = Convert.ToString(dt.Rows[IntConstants.Get(310788)][StringResources.GetString(5013806)]);
                printInfo.TotalCount = Convert.ToString(dt.Rows[IntConstants.Get(310792)][StringResources.GetString(5013829)]);
                printInfo.TotalWeight = Convert.ToString(dt.Rows[IntConstants.Get(310796)][StringResources.GetString(5013846)]);
                printInfo.TotalMoney = Convert.ToString(dt.Rows[IntConstants.Get(310800)][StringResources.GetString(4596872)]);

                printInfo.CustomerName = Convert.ToString(dt.Rows[IntConstants.Get(310804)][StringResources.GetString(4596887)]);
                printInfo.BillDate = Convert.ToString(dt.Rows[IntConstants.Get(310808)][StringResources.GetString(5013877)]);

                printInfo.Operator = Convert.ToString(dt.Rows[IntConstants.Get(310812)][StringResources.GetString(5002496)]);

                info = printInfo;
                // info only carries printInfo into SetARAPTotal.
                return this.SetARAPTotal(info);
            }
            return IntConstants.Get(310816) != 0;
        }
    }
}
