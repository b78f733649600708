/*
 * Two report queries. GetWeifang runs a probe query for the date and employee. Whether that
 * returns enough rows, and whether the checked cell is empty, decides which of three statements it
 * runs and returns. GetSaleSummarylxReport builds the same limit, date and product filters as
 * GetSaleDetaillxReport, wraps them in a template chosen by Type, and returns two summary values
 * through the caller's list.
 */
namespace DBUtility.PhoneInterface
{
    using Holders;
    using Model;
    using Model.JsonClass;
    using System;
    using System.Collections.Generic;
    using System.Data;

    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取员工维放数量更新至当前微放表
        /// </summary>
        /// <param name="ename">员工账号</param>
        /// <param name="edate">日期 格式yyyy-MM-dd</param>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable table = new DataTable();
            string sql = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            // Both inputs go through EscapeSqlValue before being concatenated into any statement
            // below.
            ename = EscapeSqlValue(ename);
            edate = EscapeSqlValue(edate);
            // With a blank employee the three fragments stay empty and add nothing. Otherwise each
            // wraps the same value between a different prefix and a common suffix.
            if (!(ename.Trim() == ""))
            {
                str4 = StringResources.GetString(4537735) + ename + StringResources.GetString(28787);
                str6 = StringResources.GetString(4537772) + ename + StringResources.GetString(28787);
                str5 = StringResources.GetString(4536304) + ename + StringResources.GetString(28787);
            }
            // The probe combines the date with str6; its result only picks the next statement and
            // is never returned.
            string[] SqlContent = new string[IntConstants.Get(252792)];
            SqlContent[IntConstants.Get(252796)] = StringResources.GetString(4537809);
            SqlContent[IntConstants.Get(252800)] = edate;
            SqlContent[IntConstants.Get(252804)] = StringResources.GetString(30185);
            SqlContent[IntConstants.Get(252808)] = str6;
            SqlContent[IntConstants.Get(252812)] = StringResources.GetString(4537947);
            string text = string.Concat(SqlContent);
            DataTable table3 = new DataTable();
            table3 = QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(text), table3);
            // Enough rows and an empty checked cell choose the first statement. Convert.ToString
            // turns DBNull into an empty string, so a null cell takes that path too.
            if (table3.Rows.Count > IntConstants.Get(252816))
            {
                if (Convert.ToString(table3.Rows[IntConstants.Get(252820)][IntConstants.Get(252824)]) == "")
                {
                    // This statement uses str4 and str5 and inserts the date at three places.
                    string[] KeepSql = new string[IntConstants.Get(252828)];
                    KeepSql[IntConstants.Get(252832)] = StringResources.GetString(4537984);
                    KeepSql[IntConstants.Get(252836)] = str4;
                    KeepSql[IntConstants.Get(252840)] = StringResources.GetString(4538440);
                    KeepSql[IntConstants.Get(252844)] = edate;
                    KeepSql[IntConstants.Get(252848)] = StringResources.GetString(4538479);
                    KeepSql[IntConstants.Get(252852)] = edate;
                    KeepSql[IntConstants.Get(252856)] = StringResources.GetString(30185);
                    KeepSql[IntConstants.Get(252860)] = str5;
                    KeepSql[IntConstants.Get(252864)] = StringResources.GetString(4538673);
                    KeepSql[IntConstants.Get(252868)] = edate;
                    KeepSql[IntConstants.Get(252872)] = StringResources.GetString(4539049);
                    sql = string.Concat(KeepSql);
                }
                else
                {
                    // The cell has a value: the date goes in once, with str4, between fixed
                    // fragments.
                    string[] strArray5 = new string[IntConstants.Get(252876)];
                    strArray5[IntConstants.Get(252880)] = StringResources.GetString(4537984);
                    strArray5[IntConstants.Get(252884)] = str4;
                    strArray5[IntConstants.Get(252888)] = StringResources.GetString(4539211);
                    strArray5[IntConstants.Get(252892)] = edate;
                    strArray5[IntConstants.Get(252896)] = StringResources.GetString(4539248);
                    sql = string.Concat(strArray5);
                }
            }
            else
            {
                // Too few rows: same shape as the branch above, sharing its middle fragment but
                // with different leading and closing text.
                string[] strArray7 = new string[IntConstants.Get(252900)];
                strArray7[IntConstants.Get(252904)] = StringResources.GetString(4539576);
                strArray7[IntConstants.Get(252908)] = str4;
                strArray7[IntConstants.Get(252912)] = StringResources.GetString(4539211);
                strArray7[IntConstants.Get(252916)] = edate;
                strArray7[IntConstants.Get(252920)] = StringResources.GetString(4540034);
                sql = string.Concat(strArray7);
            }
            // The chosen statement's result is filled into a new table and returned.
            return QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(sql), table);
        }

        /// <summary>
        /// 获取销售汇总(门店,平均折扣率)
        /// </summary>
        public override DataTable GetSaleSummarylxReport(GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string text = string.Empty;
            string str2 = string.Empty;
            string str3 = string.Empty;
            string str4 = string.Empty;
            string str5 = string.Empty;
            System.Data.DataSet ds = new DataSet();
            // str2 and str3 are built exactly as in GetSaleDetaillxReport; str5 differs only in
            // the column passed to BuildColligateQuery.
            str2 = str2 + this.GetLimitTable(m.cfdm, StringResources.GetString(4292255), StringResources.GetString(4292264), m.shandh);
            str2 = str2 + this.GetLimitTable(m.cfdm, StringResources.GetString(4292183), StringResources.GetString(4550172), m.shandh);
            string[] strArray = new string[IntConstants.Get(253064)];
            strArray[IntConstants.Get(253068)] = str3;
            strArray[IntConstants.Get(253072)] = StringResources.GetString(4550199);
            strArray[IntConstants.Get(253076)] = EscapeSqlText(m.startDate);
            strArray[IntConstants.Get(253080)] = StringResources.GetString(4455930);
            strArray[IntConstants.Get(253084)] = EscapeSqlText(m.endDate);
            strArray[IntConstants.Get(253088)] = StringResources.GetString(28787);
            str3 = string.Concat(strArray);
            str5 = str5 + this.BuildColligateQuery(StringResources.GetString(4470025), StringResources.GetString(4550244), m.flag);
            str3 = str3 + this.GetMoreLikes(StringResources.GetString(4550265), m.brand);
            if ((string.IsNullOrEmpty(m.stypes) ? 1 : 0) == IntConstants.Get(253092))
            {
                str3 = str3 + StringResources.GetString(4550290) + EscapeSqlText(m.stypes) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.ptype) ? 1 : 0) == IntConstants.Get(253096))
            {
                str3 = str3 + StringResources.GetString(4550347) + EscapeSqlText(m.ptype) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.prcode) ? 1 : 0) == IntConstants.Get(253100))
            {
                str3 = str3 + StringResources.GetString(4292714) + EscapeSqlText(m.prcode) + StringResources.GetString(396578);
            }
            // A Type matching the fixed value formats str2 and str3 into one template. Any other
            // Type uses a second template that also takes the escaped ptype.
            if (m.Type == StringResources.GetString(114708))
            {
                str4 = string.Format(StringResources.GetString(4550398), str2, str3);
            }
            else
            {
                // The ptype marker is cleared on the model after str3 was built, so a product
                // filter added above keeps the original value while the template's third argument
                // becomes empty.
                if (m.ptype == StringResources.GetString(151408))
                {
                    m.ptype = "";
                }
                str4 = string.Format(StringResources.GetString(4551662), str2, str3, EscapeSqlText(m.ptype));
            }
            // The outer template wraps the inner query together with the combined query from
            // BuildColligateQuery.
            text = string.Format(StringResources.GetString(4553378), str4, str5);
            ds = Holders.DtHelper.GetWebSQLHelper(m.cfdm).Query(ObjectTextFormatter.Format(text));
            // As in the detail report, the two summary columns go into existing slots of the
            // caller's list, which must already be long enough, and the table must have a row.
            list[IntConstants.Get(253104)] = Convert.ToString(ds.Tables[IntConstants.Get(253108)].Rows[IntConstants.Get(253112)][StringResources.GetString(4556194)]);
            list[IntConstants.Get(253116)] = Convert.ToString(ds.Tables[IntConstants.Get(253120)].Rows[IntConstants.Get(253124)][StringResources.GetString(4556207)]);
            return ds.Tables[IntConstants.Get(253128)];
        }
    }
}
