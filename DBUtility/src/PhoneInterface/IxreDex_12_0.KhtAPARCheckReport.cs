/*
 * Produces the KHT APAR check report and a PType bill header. For the report, a WHERE fragment is
 * assembled from AreaID, BeginDataDate, OpType, BillType and RefundRange, placed into a resource
 * query and run on the web SQL helper for ProvinceID. GetBeforeData then supplies BeforeApArTotal
 * and, when a begin date is given, SumApArTotal. The header method runs a header query and a
 * detail query, flattens the header into string entries keyed by column name, and adds the detail
 * table as one more entry. SQL text, column names and indexes come from StringResources and
 * IntConstants.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using Holders;
using Model;
using Model.GetAPARStrModel;

#endregion

namespace DBUtility.PhoneInterface
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    ///     针对12.0系统顶级版本的数据读取。
    /// </summary>
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override DataTable KHTGetAPARCheckReport(KHTGetAPARCheckReport Model, ref string ResCode,
            ref string ResMessage, ref string BeforeApArTotal, ref string SumApArTotal)
        {
            string sqlStr = "";
            // Whether the area and date clause is added depends on which of AreaID and
            // BeginDataDate are empty, compared against configured constants. When the clause is
            // added, both values are escaped and written into one fragment.
            bool hasCondition = string.IsNullOrEmpty(Model.AreaID)
                ? IntConstants.Get(332448) != 0
                : (string.IsNullOrEmpty(Model.BeginDataDate) ? 1 : 0) == IntConstants.Get(332444);
            if (hasCondition)
            {
                // The array is filled slot by slot and joined with string.Concat, so the order of
                // the pieces follows the configured indexes. sqlStr is still empty at this point.
                string[] strTemp = new string[IntConstants.Get(332452)];
                strTemp[IntConstants.Get(332456)] = sqlStr;
                strTemp[IntConstants.Get(332460)] = StringResources.GetString(8847958);
                strTemp[IntConstants.Get(332464)] = EscapeSqlLiteral(Model.AreaID);
                strTemp[IntConstants.Get(332468)] = StringResources.GetString(6535959);
                strTemp[IntConstants.Get(332472)] = EscapeSqlLiteral(Model.BeginDataDate);
                strTemp[IntConstants.Get(332476)] = StringResources.GetString(28787);
                sqlStr = string.Concat(strTemp);
            }
            // OpType and BillType each add one clause with their escaped value when their
            // emptiness test matches the configured constant.
            if ((string.IsNullOrEmpty(Model.OpType) ? 1 : 0) == IntConstants.Get(332480))
            {
                sqlStr = sqlStr + StringResources.GetString(8848047) + EscapeSqlLiteral(Model.OpType) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(Model.BillType) ? 1 : 0) == IntConstants.Get(332484))
            {
                sqlStr = sqlStr + StringResources.GetString(5374484) + EscapeSqlLiteral(Model.BillType) + StringResources.GetString(28787);
            }
            // RefundRange adds at most one fixed clause. A value that matches none of the three
            // compared strings adds nothing.
            if (Model.RefundRange == StringResources.GetString(22588))
            {
                sqlStr = sqlStr + StringResources.GetString(6536103);
            }
            else if (Model.RefundRange == StringResources.GetString(114708))
            {
                sqlStr = sqlStr + StringResources.GetString(8848088);
            }
            else if (Model.RefundRange == StringResources.GetString(114722))
            {
                sqlStr = sqlStr + StringResources.GetString(8848358);
            }
            // The finished fragment fills the report query's placeholder, and the text passes
            // through ObjectTextFormatter before it runs.
            string str = string.Format(StringResources.GetString(8848572), sqlStr);
            DataTable dt = DtHelper.GetWebSQLHelper(Model.ProvinceID).Query(ObjectTextFormatter.Format(str)).Tables[IntConstants.Get(332488)];
            // BeforeApArTotal is taken from a GetBeforeData call that receives AreaID as its third
            // argument. When that call returns no rows, a resource string is used instead.
            DataTable dtPaySummary = this.GetBeforeData(Model.ProvinceID, Model.OpType, Model.AreaID);
            if (dtPaySummary.Rows.Count > IntConstants.Get(332492))
            {
                BeforeApArTotal = Convert.ToString(dtPaySummary.Rows[IntConstants.Get(332496)][IntConstants.Get(332500)]);
            }
            else
            {
                BeforeApArTotal = StringResources.GetString(22585);
            }
            string hospitalCode = Model.ProvinceID;
            string filter = Model.OpType;
            // SumApArTotal is set only when BeginDataDate is given; otherwise it keeps the
            // caller's value. The date is shifted by a configured number of days and passed as a
            // short date string. Convert.ToDateTime throws on text that is not a date.
            if (!string.IsNullOrEmpty(Model.BeginDataDate))
            {
                DateTime endDate = Convert.ToDateTime(Model.BeginDataDate);
                endDate = endDate.AddDays(IntConstants.GetDouble(332504));
                dtPaySummary = this.GetBeforeData(hospitalCode, filter, endDate.ToShortDateString());
                if (dtPaySummary.Rows.Count > IntConstants.Get(332512))
                {
                    SumApArTotal = Convert.ToString(dtPaySummary.Rows[IntConstants.Get(332516)][IntConstants.Get(332520)]);
                }
                else
                {
                    SumApArTotal = StringResources.GetString(22585);
                }
            }
            return dt;
        }

        public override Dictionary<string, object> KHTGetAPARCheckBillHeadOfPTypeBill(
            KHTGetAPARCheckBillHeadOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            Dictionary<string, object> dicAPARCheck = new Dictionary<string, object>();

            // The header query is filtered by CustomerNo and UserID. The detail query is filtered
            // by CustomerNo and by the bill type name that Billtype resolves from UserID.
            string sqlStr = string.Format(StringResources.GetString(8852660), Model.CustomerNo, Model.UserID);
            DataTable dtCheck = DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(sqlStr).Tables[IntConstants.Get(332524)];

            sqlStr = string.Format(StringResources.GetString(8855826), Model.CustomerNo, Billtype.GetBillTypeName(Model.FUCompanyID, Model.UserID));
            DataTable dtDetail = DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(sqlStr).Tables[IntConstants.Get(332528)];

            // Each column is read from the header table at a row index taken from IntConstants key
            // 332532 plus four per position; for example, the third column uses key 332540. The
            // header table must have a row at every resolved index, or the loop throws.
            int[] columnIds =
            {
                5381777, 1314375, 119713, 1522254, 119743, 5381800, 5381821,
                5381844, 5381871, 5381892, 5381911, 5381938, 4440836, 359048
            };
            for (int index = 0; index < columnIds.Length; index++)
            {
                string column = StringResources.GetString(columnIds[index]);
                dicAPARCheck.Add(column, Convert.ToString(dtCheck.Rows[IntConstants.Get(332532 + index * 4)][column]));
            }
            // The detail table is added last, as an object value after the fourteen string fields.
            dicAPARCheck.Add(StringResources.GetString(5381969), dtDetail);
            return dicAPARCheck;
        }
    }
}
