/*
 * Builds two detail reports and a style-tracking total by joining StringResources fragments with
 * caller text, then runs the SQL on the named database. The name and date strings pass through
 * EscapeSqlLiteral before they are spliced in, and a blank name leaves its filter fragments empty.
 * GetWeifang runs a probe query first; whether the probe returns rows, and whether its first cell
 * is empty, picks one of three final queries. GetATypeTotalDetailList formats request fields into
 * one template, while GetBillLookFujin throws NotSupportedException on every call. Results come
 * back through QueryTableFiller.Fill or as a DataSet table picked by index.
 */
using Holders;
using Model.JsonClass;
using System.Data;
using System;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : DBUtility.PhoneInterface.BasePhoneInterface
    {
        public override System.Data.DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string value = "";
            string moneysql = "";
            string pricesql = "";

            // A name that is blank after trimming leaves moneysql and pricesql empty, so both name
            // filters disappear; for example, "  " gives no filter.
            ename = EscapeSqlLiteral(ename);
            if (!(ename.Trim() == ""))
            {
                moneysql = StringResources.GetString(4536271) + ename + StringResources.GetString(30185);
                pricesql = StringResources.GetString(4536304) + ename + StringResources.GetString(28787);
            }

            edate = EscapeSqlLiteral(edate);
            // edate is written into two slots, so both parts of the query use the same date; the
            // slot positions come from the IntConstants indexes.
            string[] date = new string[IntConstants.Get(280668)];
            date[IntConstants.Get(280672)] = StringResources.GetString(4536343);
            date[IntConstants.Get(280676)] = edate;
            date[IntConstants.Get(280680)] = StringResources.GetString(28787);
            date[IntConstants.Get(280684)] = moneysql;
            date[IntConstants.Get(280688)] = StringResources.GetString(4536975);
            date[IntConstants.Get(280692)] = edate;
            date[IntConstants.Get(280696)] = StringResources.GetString(28787);
            date[IntConstants.Get(280700)] = pricesql;
            date[IntConstants.Get(280704)] = StringResources.GetString(4537269);

            value = string.Concat(date);
            // QueryTableFiller.Fill receives the empty dt, and its result is returned.
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(value), dt);
        }

        public override System.Data.DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string value = "";
            string moneydetailsql = "";
            string pricesql = "";
            string nowdate = "";
            ename = EscapeSqlLiteral(ename);
            // A non-blank name fills three filters: nowdate is used only in the probe query, and
            // the other two only in the final query.
            if (!(ename.Trim() == ""))
            {
                moneydetailsql = StringResources.GetString(4537735) + ename + StringResources.GetString(28787);
                nowdate = StringResources.GetString(4537772) + ename + StringResources.GetString(28787);
                pricesql = StringResources.GetString(4536304) + ename + StringResources.GetString(28787);
            }

            edate = EscapeSqlLiteral(edate);
            string[] date = new string[IntConstants.Get(280708)];
            date[IntConstants.Get(280712)] = StringResources.GetString(4537809);
            date[IntConstants.Get(280716)] = edate;
            date[IntConstants.Get(280720)] = StringResources.GetString(30185);
            date[IntConstants.Get(280724)] = nowdate;
            date[IntConstants.Get(280728)] = StringResources.GetString(4537947);
            string strSQL = string.Concat(date);

            System.Data.DataTable dtprice = new DataTable();
            // The probe's result decides which final query is built below.
            dtprice = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(strSQL), dtprice);


            // When there are no more rows than the threshold, the third variant runs; it has no
            // price filter and uses edate once.
            if (dtprice.Rows.Count > IntConstants.Get(280732))
            {
                // Convert.ToString turns a database null into an empty string, so a null first
                // cell also takes this branch.
                if (Convert.ToString(dtprice.Rows[IntConstants.Get(280736)][IntConstants.Get(280740)]) == "")
                {
                    // This variant uses both the money and price filters and writes edate three
                    // times.
                    string[] date2 = new string[IntConstants.Get(280744)];
                    date2[IntConstants.Get(280748)] = StringResources.GetString(4537984);
                    date2[IntConstants.Get(280752)] = moneydetailsql;
                    date2[IntConstants.Get(280756)] = StringResources.GetString(4538440);
                    date2[IntConstants.Get(280760)] = edate;
                    date2[IntConstants.Get(280764)] = StringResources.GetString(4538479);
                    date2[IntConstants.Get(280768)] = edate;
                    date2[IntConstants.Get(280772)] = StringResources.GetString(30185);
                    date2[IntConstants.Get(280776)] = pricesql;
                    date2[IntConstants.Get(280780)] = StringResources.GetString(4538673);
                    date2[IntConstants.Get(280784)] = edate;
                    date2[IntConstants.Get(280788)] = StringResources.GetString(4539049);
                    value = string.Concat(date2);
                }
                else
                {
                    // This variant drops the price filter and uses edate only once.
                    string[] date2 = new string[IntConstants.Get(280792)];
                    date2[IntConstants.Get(280796)] = StringResources.GetString(4537984);
                    date2[IntConstants.Get(280800)] = moneydetailsql;
                    date2[IntConstants.Get(280804)] = StringResources.GetString(4539211);
                    date2[IntConstants.Get(280808)] = edate;
                    date2[IntConstants.Get(280812)] = StringResources.GetString(4539248);
                    value = string.Concat(date2);
                }
            }
            else
            {
                string[] date5 = new string[IntConstants.Get(280816)];
                date5[IntConstants.Get(280820)] = StringResources.GetString(4539576);
                date5[IntConstants.Get(280824)] = moneydetailsql;
                date5[IntConstants.Get(280828)] = StringResources.GetString(4539211);
                date5[IntConstants.Get(280832)] = edate;
                date5[IntConstants.Get(280836)] = StringResources.GetString(4540034);
                value = string.Concat(date5);
            }
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(value), dt);
        }

        /// <summary>
        /// 款式跟踪单类别合计金额统计
        /// </summary>
        /// <param name="model">GetATypeTotalDetailReportRootObject</param>
        /// <returns>DataTable</returns>
        public override DataTable GetATypeTotalDetailList(GetATypeTotalDetailReportRootObject model)
        {
            string dateSectionString = "";
            dateSectionString = dateSectionString + this.GetLimitTable(model.cfdm, StringResources.GetString(4440967), StringResources.GetString(5972373), model.shandh);

            string orderByString = "";
            // The ordering fragment is added only when OrderType equals the configured constant;
            // otherwise its placeholder becomes empty.
            if (model.OrderType == IntConstants.Get(280900))
            {
                orderByString = orderByString + StringResources.GetString(5972402);
            }

            string SqlCommand = StringResources.GetString(5972447);
            // BillDate, EndDate, StockFID and the ordering text fill the template's placeholders
            // at the positions given by these indexes.
            object[] args = new object[IntConstants.Get(280904)];
            args[IntConstants.Get(280908)] = model.BillDate;
            args[IntConstants.Get(280912)] = model.EndDate;
            args[IntConstants.Get(280916)] = model.StockFID;
            args[IntConstants.Get(280920)] = orderByString;

            string valueSql = string.Format(SqlCommand, args);

            // cfdm names the database both here and in the GetLimitTable call.
            return DtHelper.GetWebSQLHelper(model.cfdm).Query(valueSql).Tables[IntConstants.Get(280924)];
        }

        public override DataTable GetBillLookFujin(string DbName, string BillNumberID)
        {
            // Every call throws, so callers must not route this report here.
            throw new NotSupportedException();
        }
    }
}
