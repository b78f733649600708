/*
 * Builds a filtered, paged bill-check source query from the Query_BillCheck fields and one setting
 * read from the database. Three WHERE fragments are grown side by side: sqlwhere, base2where and
 * billorderphyswhere. Date and keyword values go into a shared SqlParameter list, while code lists
 * and Goal are written into the text with single quotes doubled. The fragments are then
 * substituted into two resource-held SQL templates. The first template's row count becomes the ref
 * total, and the second, which also takes start and length, returns the page; both receive the
 * same parameter array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Holders;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {

        /// <summary>
        /// count is set through ref from the first query before the page query runs. start and
        /// length reach only the page template.
        /// </summary>
        public override DataTable GetBillCheckSourceList(int start, int length, ref int count, Query_BillCheck qbc, string DBName)
        {
            string sqlwhere = "";
            string base2where = "";
            string billorderphyswhere = "";
            List<SqlParameter> sqlParameterList = SqlParameterFactory.CreateList();
            // A setting table is read before any user filter, so the fragment it picks always
            // opens base2where.
            DataTable gridDt = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(330592)).Tables[IntConstants.Get(224024)];
            if (gridDt.Rows.Count > IntConstants.Get(224028))
            {
                string firstRowValue = Convert.ToString(gridDt.Rows[IntConstants.Get(224032)][StringResources.GetString(330766)]);
                // The value's emptiness, as 1 or 0, is compared with a constant to decide whether
                // the setting applies at all.
                if ((string.IsNullOrEmpty(firstRowValue) ? 1 : 0) == IntConstants.Get(224036))
                {
                    string checkedRowValue = Convert.ToString(gridDt.Rows[IntConstants.Get(224040)][StringResources.GetString(330766)]);
                    // An exact match picks the first fragment; every other value, including
                    // unexpected ones, takes the second.
                    if (checkedRowValue == StringResources.GetString(330787))
                    {
                        base2where = base2where + StringResources.GetString(330806);
                    }
                    else
                    {
                        base2where = base2where + StringResources.GetString(330843);
                    }
                }
            }

            string leftFilter;
            string rightFilter;
            SqlParameter[] parameters;
            DateTime dateValue;
            // When BDate is empty the outcome rests on a constant alone; otherwise it rests on
            // whether EDate's emptiness matches a constant. Once the branch runs,
            // Convert.ToDateTime throws a FormatException on either date if it cannot be read.
            if ((string.IsNullOrEmpty(qbc.BDate) ? IntConstants.Get(224048) : ((string.IsNullOrEmpty(qbc.EDate) ? 1 : 0) == IntConstants.Get(224044) ? 1 : 0)) != 0)
            {
                sqlwhere = sqlwhere + StringResources.GetString(2441140);
                base2where = base2where + StringResources.GetString(2441245);
                dateValue = Convert.ToDateTime(qbc.BDate);
                // Begin and end are each added twice under four distinct names, formatted with
                // resource-held formats, so one value can be referenced from two places in the
                // template.
                sqlParameterList.Add(new SqlParameter(StringResources.GetString(1671905), dateValue.ToString(StringResources.GetString(1672131))));
                dateValue = Convert.ToDateTime(qbc.EDate);
                sqlParameterList.Add(new SqlParameter(StringResources.GetString(1671930), dateValue.ToString(StringResources.GetString(1672193))));
                dateValue = Convert.ToDateTime(qbc.BDate);
                sqlParameterList.Add(new SqlParameter(StringResources.GetString(1671951), dateValue.ToString(StringResources.GetString(1672131))));
                dateValue = Convert.ToDateTime(qbc.EDate);
                sqlParameterList.Add(new SqlParameter(StringResources.GetString(1671976), dateValue.ToString(StringResources.GetString(1672193))));
            }
            // The check-date range uses the same test pattern but feeds only billorderphyswhere,
            // with its own two parameter names.
            if ((string.IsNullOrEmpty(qbc.CheckStartDate) ? IntConstants.Get(224056) : ((string.IsNullOrEmpty(qbc.CheckEndDate) ? 1 : 0) == IntConstants.Get(224052) ? 1 : 0)) != 0)
            {
                billorderphyswhere = billorderphyswhere + StringResources.GetString(1671997);
                dateValue = Convert.ToDateTime(qbc.CheckStartDate);
                sqlParameterList.Add(new SqlParameter(StringResources.GetString(1672104), dateValue.ToString(StringResources.GetString(1672131))));
                dateValue = Convert.ToDateTime(qbc.CheckEndDate);
                sqlParameterList.Add(new SqlParameter(StringResources.GetString(1672170), dateValue.ToString(StringResources.GetString(1672193))));
            }
            // The keyword goes to sqlwhere and base2where under two parameter names with the same
            // value, wrapped on both sides by one resource string.
            if ((string.IsNullOrEmpty(qbc.KeyWord) ? 1 : 0) == IntConstants.Get(224060))
            {
                sqlwhere = sqlwhere + StringResources.GetString(331350);
                base2where = base2where + StringResources.GetString(331417);
                sqlParameterList.Add(new SqlParameter(StringResources.GetString(1672358), StringResources.GetString(139251) + qbc.KeyWord + StringResources.GetString(139251)));
                sqlParameterList.Add(new SqlParameter(StringResources.GetString(1672381), StringResources.GetString(139251) + qbc.KeyWord + StringResources.GetString(139251)));
            }
            // The text is split into codes, and each code has its quotes doubled and is wrapped by
            // a resource string, so O'Neil becomes O''Neil inside the wrapper. The codes are
            // joined and placed between a prefix and a closing string in sqlwhere and in
            // base2where.
            if ((string.IsNullOrEmpty(qbc.companyName) ? 1 : 0) == IntConstants.Get(224064))
            {
                string firstSource = qbc.companyName;
                char[] firstSeparators = new char[IntConstants.Get(224068)];
                firstSeparators[IntConstants.Get(224072)] = (char)IntConstants.Get(224076);
                List<string> firstCodes = firstSource.Split(firstSeparators).ToList();
                // Each visited entry is replaced in place, so firstList carries the quoted codes.
                for (int k = IntConstants.Get(224080); k < firstCodes.Count; k += IntConstants.Get(224084))
                {
                    firstCodes[k] = StringResources.GetString(18361) + firstCodes[k].Replace("'", "''") + StringResources.GetString(18361);
                }
                string firstList = string.Join(StringResources.GetString(18350), firstCodes);
                sqlwhere = sqlwhere + StringResources.GetString(331484) + firstList + StringResources.GetString(23163);
                base2where = base2where + StringResources.GetString(331525) + firstList + StringResources.GetString(23163);
            }
            // ImportCompany repeats the companyName steps with its own prefixes.
            if ((string.IsNullOrEmpty(qbc.ImportCompany) ? 1 : 0) == IntConstants.Get(224088))
            {
                string secondSource = qbc.ImportCompany;
                char[] secondSeparators = new char[IntConstants.Get(224092)];
                secondSeparators[IntConstants.Get(224096)] = (char)IntConstants.Get(224100);
                List<string> secondCodes = secondSource.Split(secondSeparators).ToList();
                for (int k = IntConstants.Get(224104); k < secondCodes.Count; k += IntConstants.Get(224108))
                {
                    secondCodes[k] = StringResources.GetString(18361) + secondCodes[k].Replace("'", "''") + StringResources.GetString(18361);
                }
                string secondList = string.Join(StringResources.GetString(18350), secondCodes);
                sqlwhere = sqlwhere + StringResources.GetString(331566) + secondList + StringResources.GetString(23163);
                base2where = base2where + StringResources.GetString(331607) + secondList + StringResources.GetString(23163);
            }
            // EndCountry repeats the same steps again with its own prefixes.
            if ((string.IsNullOrEmpty(qbc.EndCountry) ? 1 : 0) == IntConstants.Get(224112))
            {
                string thirdSource = qbc.EndCountry;
                char[] thirdSeparators = new char[IntConstants.Get(224116)];
                thirdSeparators[IntConstants.Get(224120)] = (char)IntConstants.Get(224124);
                List<string> thirdCodes = thirdSource.Split(thirdSeparators).ToList();
                for (int k = IntConstants.Get(224128); k < thirdCodes.Count; k += IntConstants.Get(224132))
                {
                    thirdCodes[k] = StringResources.GetString(18361) + thirdCodes[k].Replace("'", "''") + StringResources.GetString(18361);
                }
                string thirdList = string.Join(StringResources.GetString(18350), thirdCodes);
                sqlwhere = sqlwhere + StringResources.GetString(331648) + thirdList + StringResources.GetString(23163);
                base2where = base2where + StringResources.GetString(331689) + thirdList + StringResources.GetString(23163);
            }
            // Goal is not split; it is quoted as one value and reaches billorderphyswhere only.
            if ((string.IsNullOrEmpty(qbc.Goal) ? 1 : 0) == IntConstants.Get(224136))
            {
                billorderphyswhere = billorderphyswhere + StringResources.GetString(331730) + qbc.Goal.Replace("'", "''") + StringResources.GetString(23163);
            }
            // These resource-held lists are the defaults used when BillType is empty.
            leftFilter = StringResources.GetString(331769);
            rightFilter = StringResources.GetString(331784);
            // A BillType limits each default list to the selected codes that the list also holds.
            if ((string.IsNullOrEmpty(qbc.BillType) ? 1 : 0) == IntConstants.Get(224140))
            {
                string leftSource = leftFilter;
                char[] leftSeparators = new char[IntConstants.Get(224144)];
                leftSeparators[IntConstants.Get(224148)] = (char)IntConstants.Get(224152);
                List<string> leftCodes = leftSource.Split(leftSeparators).ToList();
                string rightSource = rightFilter;
                char[] rightSeparators = new char[IntConstants.Get(224156)];
                rightSeparators[IntConstants.Get(224160)] = (char)IntConstants.Get(224164);
                List<string> rightCodes = rightSource.Split(rightSeparators).ToList();
                string selectedSource = qbc.BillType;
                char[] selectedSeparators = new char[IntConstants.Get(224168)];
                selectedSeparators[IntConstants.Get(224172)] = (char)IntConstants.Get(224176);
                List<string> selectedCodes = selectedSource.Split(selectedSeparators).ToList();
                // Intersect keeps distinct codes in the order of selectedCodes. For selected A,B,A
                // and a left list B,A,C, leftMatches is A,B.
                List<string> leftMatches = selectedCodes.Intersect(leftCodes).ToList();
                // An empty intersection joins to "" and is replaced by a fallback resource value,
                // so the IN-style fragment is never left empty.
                leftFilter = (string.Join(StringResources.GetString(18350), leftMatches) == "") ? StringResources.GetString(28622) : string.Join(StringResources.GetString(18350), leftMatches);
                List<string> rightMatches = selectedCodes.Intersect(rightCodes).ToList();
                rightFilter = (string.Join(StringResources.GetString(18350), rightMatches) == "") ? StringResources.GetString(28622) : string.Join(StringResources.GetString(18350), rightMatches);
            }
            // These two lines run on every call, so sqlwhere always gets leftFilter and base2where
            // always gets rightFilter.
            sqlwhere = sqlwhere + StringResources.GetString(331811) + leftFilter + StringResources.GetString(23163);
            base2where = base2where + StringResources.GetString(331854) + rightFilter + StringResources.GetString(23163);
            parameters = sqlParameterList.ToArray();
            // The total is found by loading every matching row and counting the rows of one result
            // table.
            count = DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(2441350), sqlwhere, base2where, billorderphyswhere), parameters).Tables[IntConstants.Get(224180)].Rows.Count;
            DbHelperSQL dbHelper = DtHelper.GetWebSQLHelper(DBName);
            string pageFormat = StringResources.GetString(3918769);
            // The array size and each slot index come from constants. string.Format throws a
            // FormatException if the template uses a placeholder index past the array. sqlwhere,
            // base2where and billorderphyswhere each fill two slots.
            object[] pageArgs = new object[IntConstants.Get(224184)];
            pageArgs[IntConstants.Get(224188)] = length;
            pageArgs[IntConstants.Get(224192)] = sqlwhere;
            pageArgs[IntConstants.Get(224196)] = base2where;
            pageArgs[IntConstants.Get(224200)] = start;
            pageArgs[IntConstants.Get(224204)] = sqlwhere;
            pageArgs[IntConstants.Get(224208)] = base2where;
            pageArgs[IntConstants.Get(224212)] = billorderphyswhere;
            pageArgs[IntConstants.Get(224216)] = billorderphyswhere;
            // The page query reuses the parameter array built for the count query.
            return dbHelper.Query(string.Format(pageFormat, pageArgs), parameters).Tables[IntConstants.Get(224220)];
        }
    }
}
