/*
 * Builds and runs the SQL of two phone reports through the web SQL helper for the request's
 * database. GetBTypeAPARTotal reads up to three single values from the first rows of small
 * queries, uses them to pick resource fragments, and then fills four arguments of a final
 * template. BillBodyGetPTypeSerial appends optional conditions to a template and binds every value
 * as a SqlParameter. The two stock overrides throw NotSupportedException on every call.
 */
using System;
using DBUtility;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Model;
using Newtonsoft.Json;
using Holders;
using JsonClass = Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetBTypeAPARTotal(Model.JsonClass.GetBTypeAPARTotalObject m, string SumTotal)
        {
            string b = string.Empty;
            string text = string.Empty;
            string text2 = string.Empty;
            string value = string.Empty;
            string text3 = string.Empty;
            string text4 = string.Empty;
            string text5 = string.Empty;
            DataTable dataTable = new DataTable();
            // The begin date clause is added when the emptiness flag matches the constant; one
            // resource substring in beginDate is replaced by another before the date goes into the
            // SQL.
            if (Convert.ToInt32(string.IsNullOrEmpty(m.beginDate)) == IntConstants.Get(288488))
            {
                text3 = text3 + StringResources.GetString(4965211) + m.beginDate.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094);
            }
            // b2 keeps this default unless BillType contains one resource string and the lookup
            // returns a row; its value decides which of two fragments b holds.
            string b2 = StringResources.GetString(529218);
            if (m.BillType.Contains(StringResources.GetString(24413)))
            {
                text5 = StringResources.GetString(4965248);
                dataTable = DtHelper.GetWebSQLHelper(m.DbName).Query(text5).Tables[0];
                if (dataTable.Rows.Count > IntConstants.Get(288492))
                {
                    b2 = Convert.ToString(dataTable.Rows[IntConstants.Get(288496)][StringResources.GetString(382916)]);
                }
            }
            if (string.Equals(b2, StringResources.GetString(153284)))
            {
                b = StringResources.GetString(4965446);
            }
            else
            {
                b = StringResources.GetString(4965555);
            }
            // text6 and text7 each take the named column of the first row of their own query, and
            // stay empty when the row count is not above the looked-up threshold.
            string text6 = string.Empty;
            text5 = StringResources.GetString(4965644);
            dataTable = DtHelper.GetWebSQLHelper(m.DbName).Query(text5).Tables[0];
            if (dataTable.Rows.Count > IntConstants.Get(288500))
            {
                text6 = Convert.ToString(dataTable.Rows[IntConstants.Get(288504)][StringResources.GetString(382916)]);
            }
            string text7 = string.Empty;
            text5 = StringResources.GetString(4965848);
            dataTable = DtHelper.GetWebSQLHelper(m.DbName).Query(text5).Tables[0];
            if (dataTable.Rows.Count > IntConstants.Get(288508))
            {
                text7 = Convert.ToString(dataTable.Rows[IntConstants.Get(288512)][StringResources.GetString(382916)]);
            }
            // text7 is reused here. Its read value and text6 each either equal one resource string
            // or not, and the four combinations pick four fragments: both equal gives the first,
            // text6 equal alone the second.
            if (text6 == StringResources.GetString(153284))
            {
                if (text7 == StringResources.GetString(153284))
                {
                    text7 = StringResources.GetString(6304787);
                }
                else
                {
                    text7 = StringResources.GetString(6305049);
                }
            }
            else if (text7 == StringResources.GetString(153284))
            {
                text7 = StringResources.GetString(6305291);
            }
            else
            {
                text7 = StringResources.GetString(6305523);
            }
            // BillType is wrapped in the same resource string on both sides, so it matches only
            // where b holds it bordered by that string, not as part of a longer entry.
            if (b.Contains(StringResources.GetString(18350) + m.BillType + StringResources.GetString(18350)))
            {
                // Formatting with an array of null arguments fills each placeholder with an empty
                // string, so text2 is the template with its slots blanked.
                text2 = string.Format(StringResources.GetString(6305735), new object[IntConstants.Get(288516)]);
                text = string.Format(text7 + StringResources.GetString(6308007), SumTotal);
                value = SingleArgFormatter.Format(StringResources.GetString(6308435), string.IsNullOrEmpty(m.beginDate) ? "" : (StringResources.GetString(6312509) + m.beginDate.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094)));
            }
            else
            {
                // Otherwise text2 and value stay empty, and only this fixed fragment fills text.
                text = StringResources.GetString(4979963);
            }
            string formatName = StringResources.GetString(6312552);
            object[] parms = new object[IntConstants.Get(288520)];
            parms[IntConstants.Get(288524)] = text2;
            parms[IntConstants.Get(288528)] = text;
            parms[IntConstants.Get(288532)] = value;
            parms[IntConstants.Get(288536)] = text3;
            // text3, the begin date clause, goes into the final template whichever branch ran.
            text4 = string.Format(formatName, parms);
            return DtHelper.GetWebSQLHelper(m.DbName).Query(text4).Tables[IntConstants.Get(288540)];
        }

        public override DataTable BillBodyGetPTypeSerial(JsonClass.BillBodyGetPTypeSerialObject m)
        {
            string text = string.Empty;
            string text2 = string.Empty;
            // Each optional condition is a fixed resource fragment with no value in it; the values
            // reach the query only through the parameters below.
            if (Convert.ToInt32(string.IsNullOrEmpty(m.BillBTypeID)) == IntConstants.Get(288544))
            {
                text2 = text2 + StringResources.GetString(6313340);
            }
            if (Convert.ToInt32(string.IsNullOrEmpty(m.BillUserID)) == IntConstants.Get(288548))
            {
                text2 = text2 + StringResources.GetString(6313395);
            }
            if (Convert.ToInt32(string.IsNullOrEmpty(m.BillETypeOtherID3)) == IntConstants.Get(288552))
            {
                text2 = text2 + StringResources.GetString(6313450);
            }
            if (Convert.ToInt32(string.IsNullOrEmpty(m.BillETypeOtherID4)) == IntConstants.Get(288556))
            {
                text2 = text2 + StringResources.GetString(6313513);
            }
            if (Convert.ToInt32(string.IsNullOrEmpty(m.BillETypeOtherID5)) == IntConstants.Get(288560))
            {
                text2 = text2 + StringResources.GetString(6313572);
            }
            text = string.Format(StringResources.GetString(6313635), text2);
            // All seven parameters are bound whatever conditions were added, so turning on a
            // condition needs no change here; the last one wraps PTypeID in the same resource
            // string at both ends.
            SqlParameter[] array = new SqlParameter[IntConstants.Get(288564)];
            array[IntConstants.Get(288568)] = new SqlParameter(StringResources.GetString(30035), m.BillBTypeID);
            array[IntConstants.Get(288572)] = new SqlParameter(StringResources.GetString(6313891), m.BillUserID);
            array[IntConstants.Get(288576)] = new SqlParameter(StringResources.GetString(6313908), m.BillETypeOtherID3);
            array[IntConstants.Get(288580)] = new SqlParameter(StringResources.GetString(6313933), m.BillETypeOtherID4);
            array[IntConstants.Get(288584)] = new SqlParameter(StringResources.GetString(6313954), m.BillETypeOtherID5);
            array[IntConstants.Get(288588)] = new SqlParameter(StringResources.GetString(6313979), m.PTypeID);
            array[IntConstants.Get(288592)] = new SqlParameter(StringResources.GetString(6314002), StringResources.GetString(139251) + m.PTypeID + StringResources.GetString(139251));
            return DtHelper.GetWebSQLHelper(m.DbName).Query(text, array).Tables[IntConstants.Get(288596)];
        }

        public override DataTable GetPTypeStockCargoQty(JsonClass.GetPTypeStockCargoQtyObject model)
        {
            throw new NotSupportedException();
        }
        public override DataTable GetStockHasQtyCargoList(JsonClass.GetStockHasQtyCargoList model)
        {
            throw new NotSupportedException();
        }
    }
}
