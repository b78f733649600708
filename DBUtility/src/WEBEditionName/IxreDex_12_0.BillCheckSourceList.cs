/*
 * Builds and runs the bill-check source list query. It reads a settings table, then turns the
 * fields of a Query_BillCheck into three SQL filter fragments (filters, fileter0, fileter1) and a
 * parameter list. Those fragments are placed by string.Format into two resource SQL templates: one
 * whose rows are counted and one that returns the page. The same parameter array goes to both
 * queries, so every parameter that a fragment names must be in paramList before either query runs.
 */
using Holders;
using static Model.Web_Query;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// start and length are passed only into the page template. count is found by loading every
        /// matching row of the unpaged query and reading Rows.Count, so its cost grows with the
        /// full result, not with the page.
        /// </summary>
        public override DataTable GetBillCheckSourceList(int start, int length, ref int count, Query_BillCheck qbc, string DBName)
        {
            string filters = "";
            string fileter0 = "";
            string fileter1 = "";
            List<SqlParameter> paramList = new List<SqlParameter>();
            // The settings row is read only when the table's row count exceeds a threshold
            // constant. Its column value then picks one of two fragments for fileter0, and an
            // empty value adds neither.
            DataTable dt = DbHelperSQL.Query(base.GetADConnStr(DBName), StringResources.GetString(330592)).Tables[0];
            if (dt.Rows.Count > IntConstants.Get(189000))
            {
                if (!string.IsNullOrEmpty(dt.Rows[IntConstants.Get(189004)][StringResources.GetString(330766)].ToString()))
                {
                    if (dt.Rows[IntConstants.Get(189012)][StringResources.GetString(330766)].ToString() == StringResources.GetString(330787))
                    {
                        fileter0 = fileter0 + StringResources.GetString(330806);
                    }
                    else
                    {
                        fileter0 = fileter0 + StringResources.GetString(1671674);
                    }
                }
            }
            // The date range is used only when both ends are present. Each bound is parsed with
            // Convert.ToDateTime, which throws FormatException on text it cannot parse, and is
            // then reformatted to a string, so the database receives text rather than a DateTime.
            if (!string.IsNullOrEmpty(qbc.StartTime) && !string.IsNullOrEmpty(qbc.EndTime))
            {
                filters += StringResources.GetString(1671711);
                fileter0 += StringResources.GetString(1671808);
                // Four parameters are added because filters and fileter0 each carry their own
                // named pair of bounds for the same range.
                paramList.Add(new SqlParameter(StringResources.GetString(1671905), System.Convert.ToDateTime(qbc.StartTime).ToString(StringResources.GetString(115449))));
                paramList.Add(new SqlParameter(StringResources.GetString(1671930), System.Convert.ToDateTime(qbc.EndTime).ToString(StringResources.GetString(115449))));
                paramList.Add(new SqlParameter(StringResources.GetString(1671951), System.Convert.ToDateTime(qbc.StartTime).ToString(StringResources.GetString(115449))));
                paramList.Add(new SqlParameter(StringResources.GetString(1671976), System.Convert.ToDateTime(qbc.EndTime).ToString(StringResources.GetString(115449))));
            }
            // This range narrows fileter1 only.
            if (!string.IsNullOrEmpty(qbc.RecipientApplyTime1) && !string.IsNullOrEmpty(qbc.RecipientApplyTime2))
            {
                fileter1 += StringResources.GetString(1671997);
                paramList.Add(new SqlParameter(StringResources.GetString(1672104), Convert.ToDateTime(qbc.RecipientApplyTime1).ToString(StringResources.GetString(1672131))));
                paramList.Add(new SqlParameter(StringResources.GetString(1672170), Convert.ToDateTime(qbc.RecipientApplyTime2).ToString(StringResources.GetString(1672193))));
            }
            // The order code is wrapped by the same resource string on both sides and sent twice,
            // once for the filters clause and once for the fileter0 clause.
            if (!string.IsNullOrEmpty(qbc.OrderCode))
            {
                filters += StringResources.GetString(1672232);
                fileter0 += StringResources.GetString(1672295);
                paramList.Add(new SqlParameter(StringResources.GetString(1672358), StringResources.GetString(139251) + qbc.OrderCode + StringResources.GetString(139251)));
                paramList.Add(new SqlParameter(StringResources.GetString(1672381), StringResources.GetString(139251) + qbc.OrderCode + StringResources.GetString(139251)));
            }
            // The value is split on one separator character. Each item has its single quotes
            // doubled and is wrapped by a quoting resource, and the items are joined between a
            // prefix and a suffix. These items go into the SQL text instead of parameters, and the
            // doubling keeps each one inside its literal. Two adjacent separators still produce an
            // empty entry.
            if (!string.IsNullOrEmpty(qbc.SupplierApplyTime1))
            {
                string ids1 = qbc.SupplierApplyTime1;
                char[] seps = new char[] { (char)IntConstants.Get(189048) };
                List<string> dt42 = ids1.Split(seps).ToList();
                for (int i = 0; i < dt42.Count; i++)
                {
                    dt42[i] = StringResources.GetString(18361) + dt42[i].Replace("'", "''") + StringResources.GetString(18361);
                }
                string ObstacleApplyID = string.Join(StringResources.GetString(18350), dt42);
                filters += StringResources.GetString(331484) + ObstacleApplyID + StringResources.GetString(23163);
                fileter0 += StringResources.GetString(331525) + ObstacleApplyID + StringResources.GetString(23163);
            }
            // Same list handling, applied to ReferenceApplyTime1 with its own separator and
            // prefixes.
            if (!string.IsNullOrEmpty(qbc.ReferenceApplyTime1))
            {
                string ids2 = qbc.ReferenceApplyTime1;
                char[] seps2 = new char[] { (char)IntConstants.Get(189072) };
                List<string> dt41 = ids2.Split(seps2).ToList();
                for (int i = 0; i < dt41.Count; i++)
                {
                    dt41[i] = StringResources.GetString(18361) + dt41[i].Replace("'", "''") + StringResources.GetString(18361);
                }
                string ReferenceApplyID = string.Join(StringResources.GetString(18350), dt41);
                filters += StringResources.GetString(331566) + ReferenceApplyID + StringResources.GetString(23163);
                fileter0 += StringResources.GetString(331607) + ReferenceApplyID + StringResources.GetString(23163);
            }
            // Same list handling again, for AssessmentTime1.
            if (!string.IsNullOrEmpty(qbc.AssessmentTime1))
            {
                string ids3 = qbc.AssessmentTime1;
                char[] seps3 = new char[] { (char)IntConstants.Get(189096) };
                List<string> dt40 = ids3.Split(seps3).ToList();
                for (int i = 0; i < dt40.Count; i++)
                {
                    dt40[i] = StringResources.GetString(18361) + dt40[i].Replace("'", "''") + StringResources.GetString(18361);
                }
                string ReviewID = string.Join(StringResources.GetString(18350), dt40);
                filters += StringResources.GetString(331648) + ReviewID + StringResources.GetString(23163);
                fileter0 += StringResources.GetString(331689) + ReviewID + StringResources.GetString(23163);
            }
            // This value is not split: the whole string, with quotes doubled, goes into fileter1
            // only.
            if (!string.IsNullOrEmpty(qbc.ConfirmTime1))
            {
                fileter1 += StringResources.GetString(331730) + qbc.ConfirmTime1.Replace("'", "''") + StringResources.GetString(23163);
            }
            // When DeptName is empty, both defaults are used whole, and the receiving-unit clause
            // below is still added.
            string receivingUnit = StringResources.GetString(2907645);
            string receivingUnitID = StringResources.GetString(1672419);
            if (qbc.DeptName == StringResources.GetString(25274))
            {
                qbc.ReceivingUnitID = StringResources.GetString(24410);
            }
            else if (qbc.DeptName == StringResources.GetString(25267))
            {
                qbc.ReceivingUnitID = StringResources.GetString(24390);
            }
            else if (qbc.DeptName == StringResources.GetString(24520))
            {
                qbc.ReceivingUnitID = StringResources.GetString(1672452);
            }
            // DeptName is split and intersected with both default lists. Intersect keeps
            // DeptName's order and drops duplicates. For example, if DeptName splits into A and B
            // and only A is in the unit list, receivingUnit becomes A. With no match, a fallback
            // resource is used, so the clause is never empty.
            if (!string.IsNullOrEmpty(qbc.DeptName))
            {
                string receiver = receivingUnit;
                char[] seps5 = new char[] { (char)IntConstants.Get(189124) };
                List<string> dt3 = receiver.Split(seps5).ToList();
                string receiverID = receivingUnitID;
                char[] seps6 = new char[] { (char)IntConstants.Get(189136) };
                List<string> dt4 = receiverID.Split(seps6).ToList();
                string deptName = qbc.DeptName;
                char[] seps4 = new char[] { (char)IntConstants.Get(189148) };
                List<string> dt2 = deptName.Split(seps4).ToList();
                List<string> list0 = dt2.Intersect(dt3).ToList();
                receivingUnit = (string.Join(StringResources.GetString(18350), list0) == "") ? StringResources.GetString(28622) : string.Join(StringResources.GetString(18350), list0);
                List<string> list = dt2.Intersect(dt4).ToList();
                receivingUnitID = (string.Join(StringResources.GetString(18350), list) == "") ? StringResources.GetString(28622) : string.Join(StringResources.GetString(18350), list);
            }
            // Added unconditionally: filters gets the unit names and fileter0 gets the unit IDs.
            filters += StringResources.GetString(1672463) + receivingUnit + StringResources.GetString(23163);
            fileter0 += StringResources.GetString(1672504) + receivingUnitID + StringResources.GetString(23163);
            SqlParameter[] ppp = paramList.ToArray();
            count = DbHelperSQL.Query(base.GetADConnStr(DBName), string.Format(StringResources.GetString(2907652), filters, fileter0, fileter1), ppp).Tables[0].Rows.Count;
            // In the page template, filters, fileter0 and fileter1 each fill two slots around
            // length and start. A change to the template's placeholders must be matched in this
            // argument list.
            string rows_sqlstr = string.Format(StringResources.GetString(2911324), length, filters, fileter0, start, filters, fileter0, fileter1, fileter1);
            return DbHelperSQL.Query(base.GetADConnStr(DBName), rows_sqlstr, ppp).Tables[0];
        }
    }
}
