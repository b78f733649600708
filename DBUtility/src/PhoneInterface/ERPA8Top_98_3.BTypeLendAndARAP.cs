/*
 * Builds two reports whose SQL texts, column names and numeric indexes all come from
 * StringResources and IntConstants lookups. Both run on the database named by the request through
 * DtHelper.GetWebSQLHelper. GetBTypeLendPTypeReport combines GetLimitTable field lists with
 * optional term, brand and date clauses into one format template. It returns three single values
 * plus a table. GetARAPTotal reads one bill's totals into a PrintARAP and passes it to
 * SetARAPTotal, or returns a boolean when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using Model;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// MARK : ERPA8Top_98_3 派生自 BasePhoneInterface
    /// </summary>
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// MARK : ERPA8Top_98_3 GetBTypeLendPTypeReport 方法
        /// </summary>
        public override Dictionary<string, object> GetBTypeLendPTypeReport(GetBTypeLendPTypeReportObject m)
        {
            string XQYS = string.Empty;
            string bc98WTH = string.Empty;
            string sFieldList = string.Empty;
            string aaa = string.Empty;
            string pheadstr = string.Empty;
            DataSet ds = new DataSet();
            Dictionary<string, object> backDict = new Dictionary<string, object>();
            // Three GetLimitTable results are appended for m.Mid, and the combined list is later
            // placed twice in the query template.
            sFieldList = sFieldList + this.GetLimitTable(m.DbName, StringResources.GetString(4292255), StringResources.GetString(4292264), m.Mid);
            sFieldList = sFieldList + this.GetLimitTable(m.DbName, StringResources.GetString(4292325), StringResources.GetString(5002583), m.Mid);
            sFieldList = sFieldList + this.GetLimitTable(m.DbName, StringResources.GetString(4292367), StringResources.GetString(4550265), m.Mid);
            // Each emptiness test becomes 1 or 0 and is compared with a looked-up constant.
            // Whether a clause is added for an empty or a filled term therefore depends on that
            // constant, not on this code.
            if ((string.IsNullOrEmpty(m.BTypeTerm) ? 1 : 0) == IntConstants.Get(262540))
            {
                XQYS = XQYS + StringResources.GetString(5002608) + m.BTypeTerm + StringResources.GetString(222094);
            }
            if ((string.IsNullOrEmpty(m.ETypeTerm) ? 1 : 0) == IntConstants.Get(262544))
            {
                XQYS = XQYS + StringResources.GetString(5002651) + m.ETypeTerm + StringResources.GetString(222094);
            }
            if ((string.IsNullOrEmpty(m.PTypeTerm) ? 1 : 0) == IntConstants.Get(262548))
            {
                XQYS = XQYS + StringResources.GetString(5002696) + m.PTypeTerm + StringResources.GetString(222094);
            }
            if ((string.IsNullOrEmpty(m.BeginDate) ? 1 : 0) == IntConstants.Get(262552))
            {
                // The array size and every slot index come from IntConstants, so the final text
                // follows those index values rather than the order of these assignments. Any slot
                // left unassigned stays null and adds nothing to the concatenation.
                string[] DoArraycontrol = new string[IntConstants.Get(262556)];
                DoArraycontrol[IntConstants.Get(262560)] = aaa;
                DoArraycontrol[IntConstants.Get(262564)] = StringResources.GetString(5002739);
                DoArraycontrol[IntConstants.Get(262568)] = m.BeginDate;
                DoArraycontrol[IntConstants.Get(262572)] = StringResources.GetString(160466);
                DoArraycontrol[IntConstants.Get(262576)] = m.EndDate;
                DoArraycontrol[IntConstants.Get(262580)] = StringResources.GetString(18361);
                aaa = string.Concat(DoArraycontrol);
                // bc98WTH takes EndDate or BeginDate depending on the EndDate test. It is built
                // only inside the date branch; otherwise it stays empty.
                if ((string.IsNullOrEmpty(m.EndDate) ? 1 : 0) == IntConstants.Get(262584))
                {
                    bc98WTH = bc98WTH + StringResources.GetString(5002794) + m.EndDate + StringResources.GetString(5002928);
                }
                else
                {
                    bc98WTH = bc98WTH + StringResources.GetString(5002794) + m.BeginDate + StringResources.GetString(5002928);
                }
            }
            // The GetMoreLikes clauses for Brand and PTypeTerm are appended whatever the earlier
            // tests decided.
            XQYS = XQYS + this.GetMoreLikes(StringResources.GetString(4550265), m.Brand);
            XQYS = XQYS + this.GetMoreLikes(StringResources.GetString(4292192), m.PTypeTerm);
            // pheadstr stays empty unless BillType equals resource 22585.
            if (m.BillType == StringResources.GetString(22585))
            {
                pheadstr = StringResources.GetString(5002941);
            }
            // sFieldList is wrapped between three resource fragments and becomes the format
            // string. Doobjarr then supplies XQYS, pheadstr, aaa and bc98WTH to whichever slots
            // the looked-up indexes assign.
            string[] DoArray05050 = new string[IntConstants.Get(262588)];
            DoArray05050[IntConstants.Get(262592)] = StringResources.GetString(5002996);
            DoArray05050[IntConstants.Get(262596)] = sFieldList;
            DoArray05050[IntConstants.Get(262600)] = StringResources.GetString(5006676);
            DoArray05050[IntConstants.Get(262604)] = sFieldList;
            DoArray05050[IntConstants.Get(262608)] = StringResources.GetString(5008844);
            sFieldList = string.Concat(DoArray05050);
            object[] Doobjarr = new object[IntConstants.Get(262612)];
            Doobjarr[IntConstants.Get(262616)] = XQYS;
            Doobjarr[IntConstants.Get(262620)] = pheadstr;
            Doobjarr[IntConstants.Get(262624)] = aaa;
            Doobjarr[IntConstants.Get(262628)] = bc98WTH;
            string DataString = string.Format(sFieldList, Doobjarr);
            ds = DtHelper.GetWebSQLHelper(m.DbName).Query(ObjectTextFormatter.Format(DataString));
            // These reads need the looked-up tables and rows to exist; an empty result set makes
            // the DataRowCollection indexer throw.
            backDict.Add(StringResources.GetString(5011816), ds.Tables[IntConstants.Get(262632)].Rows[IntConstants.Get(262636)][IntConstants.Get(262640)]);
            backDict.Add(StringResources.GetString(5011837), ds.Tables[IntConstants.Get(262644)].Rows[IntConstants.Get(262648)][IntConstants.Get(262652)]);
            backDict.Add(StringResources.GetString(5011866), ds.Tables[IntConstants.Get(262656)].Rows[IntConstants.Get(262660)][IntConstants.Get(262664)]);
            backDict.Add(StringResources.GetString(4916767), ds.Tables[IntConstants.Get(262668)]);
            return backDict;
        }
        /// <summary>
        /// MARK : ERPA8Top_98_3 GetARAPTotal 方法
        /// </summary>
        public override object GetARAPTotal(string DBName, string BillNumberID, string BillType)
        {
            // BillNumberID has its quotes doubled before it goes into the single-argument
            // template, and a null stays null.
            string sqlText = SingleArgFormatter.Format(StringResources.GetString(5011899), BillNumberID == null ? null : BillNumberID.Replace("'", "''"));
            DataTable tableARAPTotal = DtHelper.GetWebSQLHelper(DBName).Query(sqlText).Tables[IntConstants.Get(262672)];
            PrintARAP value = null;
            // Values from the first matched row are copied into the PrintARAP. BillNumber keeps
            // the caller's argument, while BillNumberID comes from the result column.
            if (tableARAPTotal.Rows.Count > IntConstants.Get(262676)) {
                PrintARAP printARAPTotal = new PrintARAP();
                printARAPTotal.BillNumber = BillNumberID;
                printARAPTotal.DbName = DBName;
                printARAPTotal.FlwjWh = StringResources.GetString(22585);
                printARAPTotal.Type = BillType;
                printARAPTotal.BillNumberID = Convert.ToString(tableARAPTotal.Rows[IntConstants.Get(262680)][StringResources.GetString(5013789)]);
                printARAPTotal.PrName = Convert.ToString(tableARAPTotal.Rows[IntConstants.Get(262684)][StringResources.GetString(5013806)]);
                printARAPTotal.TotalCount = Convert.ToString(tableARAPTotal.Rows[IntConstants.Get(262688)][StringResources.GetString(5013829)]);
                printARAPTotal.TotalWeight = Convert.ToString(tableARAPTotal.Rows[IntConstants.Get(262692)][StringResources.GetString(5013846)]);
                printARAPTotal.TotalMoney = Convert.ToString(tableARAPTotal.Rows[IntConstants.Get(262696)][StringResources.GetString(4596872)]);
                printARAPTotal.CustomerName = Convert.ToString(tableARAPTotal.Rows[IntConstants.Get(262700)][StringResources.GetString(4596887)]);
                printARAPTotal.BillDate = Convert.ToString(tableARAPTotal.Rows[IntConstants.Get(262704)][StringResources.GetString(5013877)]);
                printARAPTotal.Operator = Convert.ToString(tableARAPTotal.Rows[IntConstants.Get(262708)][StringResources.GetString(5002496)]);
                value = printARAPTotal;
                return this.SetARAPTotal(value);
            } else {
                // With no matching rows the caller gets a boxed bool instead of SetARAPTotal's
                // result, so callers must check the returned type.
                return (object)(IntConstants.Get(262712) != 0);
            }
        }
    }
}
