/*
 * Reads account and check-table data for the web edition through DbHelperSQL and DataConvert.
 * GetAccountList builds an optional inclusive date clause on a.pzDate. It derives quoted subject
 * id lists from a filtered subject-balance table, packs them with the caller's sql and the date
 * clause into one argument array, and returns the first table of the query result.
 * GetCheckTableList runs the caller's sql unchanged on the named database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider:BaseWEBEditionName
    {
        public override DataTable GetAccountList(string sql, string beginDate, string endDate, string DBName)
        {
            string str;
            // If either bound is null or empty, no date restriction is added at all, not even a
            // one-sided one.
            if (string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate))
            {
                str = "";
            }
            else
            {
                // Doubling single quotes keeps each bound inside one SQL literal, e.g. a'b becomes
                // 'a''b'. Both bounds are inclusive.
                str = " and a.pzDate >= " + "'" + beginDate.Replace("'", "''") + "'" + " and a.pzDate <= " + "'" + endDate.Replace("'", "''") + "'";
            }
            DataTable dt = DbHelperSQL.GetOrgSubjBal(DbHelperSQL.getInstance(), DBName, "COPY");
            // KEMU_ID6 is compared as text, not as a number, so its first ten characters are
            // ordered character by character against the literal.
            DataTable dt13 = dt.Filter("yearIndex=1 AND monthIndex >=0 AND left(KEMU_ID6,10) > '1514010'");
            string subjectIds = "";
            string KEMU_ID1 = "";
            string KEMU_ID2 = " ";
            string KEMU_ID3 = "   ";
            string KEMU_ID7 = "       ";
            string KEMU_ID8 = "        ";
            string KEMU_ID11 = "           ";
            string KEMU_ID13 = "             ";
            string KEMU_ID14 = "              ";
            string KEMU_ID17 = "                 ";
            // With no matching rows, every KEMU_ID value keeps the initial text set above.
            if (dt13.Rows.Count > 0)
            {
                subjectIds = DataConvert.OrgDBIDToOutterID("1", "141001", dt13);
                // The converted ids are treated as comma-separated. Splitting text that has no
                // comma yields a one-element list.
                string[] strArray = subjectIds.Split(new char[] { ',' });
                List<string> list = new List<string>(strArray);
                for (int index = 0; index < list.Count; index++)
                {
                    // Each id is wrapped in single quotes, e.g. 101 becomes '101', so it can be
                    // matched and joined as an SQL literal.
                    list[index] = "'" + list[index] + "'";
                }
                // Each initial KEMU_ID string has no comma, so each of these lists holds exactly
                // that one string.
                List<string> list1 = new List<string>(KEMU_ID1.Split(new char[] { ',' }));
                List<string> list2 = new List<string>(KEMU_ID2.Split(new char[] { ',' }));
                List<string> list3 = new List<string>(KEMU_ID3.Split(new char[] { ',' }));
                List<string> list4 = new List<string>(KEMU_ID7.Split(new char[] { ',' }));
                List<string> list5 = new List<string>(KEMU_ID8.Split(new char[] { ',' }));
                List<string> list6 = new List<string>(KEMU_ID11.Split(new char[] { ',' }));
                List<string> list7 = new List<string>(KEMU_ID13.Split(new char[] { ',' }));
                List<string> list8 = new List<string>(KEMU_ID14.Split(new char[] { ',' }));
                List<string> list9 = new List<string>(KEMU_ID17.Split(new char[] { ',' }));
                // A count above one needs at least one comma, so a single id leaves all KEMU_ID
                // values at their initial text.
                if (list.Count > 1 && !string.IsNullOrEmpty(subjectIds))
                {
                    List<string> list11 = list.Intersect(list1).ToList();
                    // Intersect keeps the first list's order and drops duplicates. An empty joined
                    // result is replaced by '' so the slot still holds an SQL literal.
                    KEMU_ID1 = string.IsNullOrEmpty(CommonFuncVBS.ArrayListToString(list11, "")) ? "''" : CommonFuncVBS.ArrayListToString(list11, "");
                    List<string> list12 = list.Intersect(list2).ToList();
                    KEMU_ID2 = string.IsNullOrEmpty(CommonFuncVBS.ArrayListToString(list12, "")) ? "''" : CommonFuncVBS.ArrayListToString(list12, "");
                    List<string> list13 = list.Intersect(list3).ToList();
                    KEMU_ID3 = string.IsNullOrEmpty(CommonFuncVBS.ArrayListToString(list13, "")) ? "''" : CommonFuncVBS.ArrayListToString(list13, "");
                    List<string> list14 = list.Intersect(list4).ToList();
                    KEMU_ID7 = string.IsNullOrEmpty(CommonFuncVBS.ArrayListToString(list14, "")) ? "''" : CommonFuncVBS.ArrayListToString(list14, "");
                    List<string> list15 = list.Intersect(list5).ToList();
                    KEMU_ID8 = string.IsNullOrEmpty(CommonFuncVBS.ArrayListToString(list15, "")) ? "''" : CommonFuncVBS.ArrayListToString(list15, "");
                    List<string> list16 = list.Intersect(list6).ToList();
                    KEMU_ID11 = string.IsNullOrEmpty(CommonFuncVBS.ArrayListToString(list16, "")) ? "''" : CommonFuncVBS.ArrayListToString(list16, "");
                    List<string> list17 = list.Intersect(list7).ToList();
                    KEMU_ID13 = string.IsNullOrEmpty(CommonFuncVBS.ArrayListToString(list17, "")) ? "''" : CommonFuncVBS.ArrayListToString(list17, "");
                    List<string> list18 = list.Intersect(list8).ToList();
                    KEMU_ID14 = string.IsNullOrEmpty(CommonFuncVBS.ArrayListToString(list18, "")) ? "''" : CommonFuncVBS.ArrayListToString(list18, "");
                    List<string> list19 = list.Intersect(list9).ToList();
                    KEMU_ID17 = string.IsNullOrEmpty(CommonFuncVBS.ArrayListToString(list19, "")) ? "''" : CommonFuncVBS.ArrayListToString(list19, "");
                }
            }
            DbHelperSQL _DBH = DbHelperSQL.getInstance(DBName);
            string _InvokeMethod = "GetBankAccount";
            // Array position matches the string.Format placeholder index: sql is {0}, the nine
            // KEMU_ID values are {1} to {9}, and the date clause is {10}.
            object[] objArray1 = new object[11] { sql, KEMU_ID1, KEMU_ID2, KEMU_ID3, KEMU_ID7, KEMU_ID8, KEMU_ID11, KEMU_ID13, KEMU_ID14, KEMU_ID17, str };
            // Only table index 0 of the returned DataSet is returned.
            return DataConvert.DataSetToDataTable(DbHelperSQL.Query(_DBH, string.Format(_InvokeMethod, objArray1)).ds, 0);
        }

        public override DataTable GetCheckTableList(string sql, string DBName)
        {
            // The sql text is run exactly as passed, with no quoting or date filter added, and
            // only its first result table is returned.
            return DataConvert.DataSetToDataTable(DbHelperSQL.Query(DbHelperSQL.getInstance(DBName), sql).ds, 0);
        }
    }
}
