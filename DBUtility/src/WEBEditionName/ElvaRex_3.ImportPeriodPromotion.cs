/*
 * Turns period promotion rows read from the web database into new promotion records. One query
 * selects the rows for the date range. For each row, a fresh bill code and policy id are made, and
 * an insert is formatted from row fields and the current time. When that insert affects rows, the
 * row's condition, store, item and sales values go to the helper insert methods under the same
 * policy id. GetNewBillCode derives each code from the maximum that GetMaxBIllcode returns.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
         public override bool ImportPeriodPromotionData(string billCode,string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            // The end date fills the first placeholder and the start date the second.
            string sqlTop98 = string.Format(StringResources.GetString(2541279), endDate1, staDate);
            DataTable dtTop98 = DtHelper.GetWebSQLHelper(DBName).Query(sqlTop98).Tables[0];
            string sv1 = string.Empty;
            string sv2 = string.Empty;
            string sv3 = string.Empty;
            string sv4 = string.Empty;
            string sv5 = string.Empty;
            string sv6 = string.Empty;
            // With no rows nothing is written and false is returned. Otherwise true is returned
            // after the loop, whatever the individual inserts reported.
            if (dtTop98.Rows.Count > 0)
            {
                for (int k = 0; k < dtTop98.Rows.Count; k += IntConstants.Get(168708))
                {
                    // The incoming billCode is replaced on every row. Each promotion therefore
                    // gets its own code and its own policy id sv5, and sv5 also links the child
                    // rows inserted below.
                    billCode=GetNewBillCode(DBName);
                    sv5=NewPolicyId();
                    // Convert.ToDateTime throws on text it cannot parse. That ends the import
                    // partway, with the earlier rows already written.
                    DateTime date = Convert.ToDateTime(dtTop98.Rows[k][StringResources.GetString(766158)].ToString());
                    sv2 = date.ToString(StringResources.GetString(115449));
                    date = Convert.ToDateTime(dtTop98.Rows[k][StringResources.GetString(766177)].ToString());
                    sv3 = date.ToString(StringResources.GetString(115449));
                    sv4 = StringResources.GetString(766192);
                    string prefix = StringResources.GetString(766233);
                    string status = dtTop98.Rows[k][StringResources.GetString(358857)].ToString();
                    date = Convert.ToDateTime(dtTop98.Rows[k][StringResources.GetString(766238)].ToString());
                    // sv6 joins a resource prefix, the row's status column and a date formatted
                    // with a resource pattern.
                    sv6 = prefix + status + date.ToString(StringResources.GetString(139370));
                    // The template receives fourteen arguments in this order: sv5, the piece of
                    // the new bill code at the split index, sv6, the login id, the current time
                    // with one resource string swapped for another, the two formatted dates, and
                    // then constants and resource strings.
                    sv1 = string.Format(StringResources.GetString(766257), new object[]
                    {
                        sv5,
                        billCode.Split(new char[] { (char)IntConstants.Get(168612) })[IntConstants.Get(168616)],
                        sv6,
                        LoginId,
                        DateTime.Now.ToString().Replace(StringResources.GetString(18625), StringResources.GetString(26802)),
                        sv2,
                        sv3,
                        IntConstants.Get(168644),
                        sv4,
                        StringResources.GetString(767659),
                        StringResources.GetString(767676),
                        IntConstants.Get(168664),
                        StringResources.GetString(767693),
                        DateTime.Now
                    });
                    // A second piece, keyed again by sv5 and today's short date, is appended to
                    // the same text, so both parts run in a single ExecuteSql call.
                    sv1 = string.Concat(new string[] { sv1, StringResources.GetString(767710), sv5, StringResources.GetString(64599), DateTime.Now.ToShortDateString(), StringResources.GetString(767852) });
                    int inserted = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sv1);
                    string conditionId = dtTop98.Rows[k][StringResources.GetString(31146)].ToString();
                    string conditionType = dtTop98.Rows[k][StringResources.GetString(767861)].ToString();
                    string conditionOption = dtTop98.Rows[k][StringResources.GetString(767886)].ToString();
                    string storeId = dtTop98.Rows[k][StringResources.GetString(767899)].ToString();
                    string itemId = dtTop98.Rows[k][StringResources.GetString(767914)].ToString();
                    string saleId = dtTop98.Rows[k][StringResources.GetString(359889)].ToString();
                    // The child inserts run only when the main insert reported affected rows.
                    // Their return values do not change the method's result.
                    if (inserted > 0)
                    {
                        int com1 = InsertConditions(sv5, conditionId, conditionType, DBName, conditionOption);
                        int com2 = InsertStores(sv5, storeId, DBName);
                        int com3 = InsertItems(sv5, itemId, DBName);
                        int com4 = InsertSales(sv5, saleId, DBName);
                    }
                }
                return true;
            }
            return false;                       
        }
         //获取最新单号
         private string GetNewBillCode(string DBName)
         {
             string NewBillCode = string.Empty;
             // GetMaxBIllcode is called with the same resource string that bb is compared against
             // below.
             DataTable newcode = this.GetMaxBIllcode(StringResources.GetString(22585), DBName);
             string bb;
             // When there are no rows or the first cell is empty, bb falls back to today's date in
             // the resource format.
             if (newcode.Rows.Count > 0 && !(newcode.Rows[0][IntConstants.Get(168724)].ToString() == ""))//判断最新单号是否为空
             {
                 bb = newcode.Rows[0][IntConstants.Get(168732)].ToString().Substring(IntConstants.Get(168736));
             }
             else
             {
                 bb = DateTime.Now.ToString(StringResources.GetString(115449));
             }
             string DateTimeNew = string.Empty;
             // DateTimeNew is filled only when bb equals the resource string. For any other bb it
             // stays empty, and the code becomes the prefix alone.
             if (bb == StringResources.GetString(22585))
             {
                 // The prefix cut from bb is compared with today's formatted date. On a match, the
                 // numeric tail is incremented and padded with the resource format. Otherwise a
                 // fixed resource suffix starts today's sequence.
                 string MaxcodePrix = bb.Substring(IntConstants.Get(168740), IntConstants.Get(168744));
                 int num = Convert.ToInt32(bb.Substring(IntConstants.Get(168748)));
                 if (MaxcodePrix == DateTime.Now.ToString(StringResources.GetString(139370)))
                 {
                     num += IntConstants.Get(168752);
                     DateTimeNew = MaxcodePrix + num.ToString(StringResources.GetString(767929));
                 }
                 else
                 {
                     DateTimeNew = DateTime.Now.ToString(StringResources.GetString(139370)) + StringResources.GetString(767946);
                 }
             }
             // When the row count is not above the IntConstants bound, an empty string is
             // returned, and the caller then splits it.
             if (newcode.Rows.Count > IntConstants.Get(168756))
             {
                 NewBillCode = StringResources.GetString(767963) + DateTimeNew;
             }
             return NewBillCode;
         }
    }
}
