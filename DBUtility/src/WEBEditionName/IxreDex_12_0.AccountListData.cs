/*
 * Builds IxreDex_12_0's account data from SQL pieces fetched by number from StringResources. It
 * collects a file list from two queries and reads a search type from a third. It then builds three
 * where clauses from the file list and the optional dates, user and ktype, and for a non-default
 * search type it also builds nine subqueries. Everything is placed into one format text, run on
 * the account set's web helper, and the first table is returned.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetAccountListData(string beginDate, string endDate, string userID, string ktypeID, ref DataTable dtSum, ref int total, int page, int pageSize, string DBName)
        {
            // sqlPart1 to sqlPart5 are read at different points but enter the final format in
            // order 1 to 5.
            string sqlPart1 = StringResources.GetString(2952965);
            string sqlPart4 = StringResources.GetString(2953026);
            string query = string.Format(StringResources.GetString(418662));
            DataTable queryinfo = DtHelper.GetWebSQLHelper(DBName).Query(query).Tables[0];
            string strFiles = "";
            if (queryinfo.Rows.Count > 0)
            {
                // The second lookup runs only when the first query returned a row with a non-empty
                // value in that column; otherwise strFiles stays empty and the where clauses get
                // an empty list.
                if (!string.IsNullOrEmpty(queryinfo.Rows[0][StringResources.GetString(382916)].ToString()))
                {
                    query = string.Format(StringResources.GetString(418836) + queryinfo.Rows[0][StringResources.GetString(382916)].ToString().Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094));
                    queryinfo = DtHelper.GetWebSQLHelper(DBName).Query(query).Tables[0];
                    foreach (DataRow row in queryinfo.Rows)
                    {
                        // Blank values are skipped, so no empty entries land between separators.
                        if (!string.IsNullOrEmpty(row[StringResources.GetString(419024)].ToString()))
                        {
                            strFiles += row[StringResources.GetString(419024)].ToString() + StringResources.GetString(18350);
                        }
                    }
                    // Trim(',') removes leading and trailing commas only; other characters at the
                    // ends stay.
                    strFiles = strFiles.Trim(',');
                }
            }
            string strSelect = "";
            string strSearchSql = string.Format(StringResources.GetString(419086));
            DataTable dtSearchType = DtHelper.GetWebSQLHelper(DBName).Query(strSearchSql).Tables[0];
            // The search type starts as the default resource value and keeps it when the lookup
            // returns no rows.
            string strSearchType = StringResources.GetString(64526);
            if (dtSearchType.Rows.Count > 0)
            {
                strSearchType = dtSearchType.Rows[0][StringResources.GetString(382916)].ToString();
            }
            // The three clauses start identical and differ only in the ktypeID condition added
            // below.
            string strWhereA = StringResources.GetString(1716110) + strFiles.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(64606);
            string strWhereB = StringResources.GetString(1716110) + strFiles.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(64606);
            string strWhereC = StringResources.GetString(1716110) + strFiles.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(64606);
            // Dates apply only when both are given, and each has its single quotes doubled before
            // being placed in the text.
            if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
            {
                strWhereA = strWhereA + StringResources.GetString(1716153) + beginDate.Replace("'", "''") + StringResources.GetString(160466) + endDate.Replace("'", "''") + StringResources.GetString(28787);
                strWhereB = strWhereB + StringResources.GetString(1716153) + beginDate.Replace("'", "''") + StringResources.GetString(160466) + endDate.Replace("'", "''") + StringResources.GetString(28787);
                strWhereC = strWhereC + StringResources.GetString(1716153) + beginDate.Replace("'", "''") + StringResources.GetString(160466) + endDate.Replace("'", "''") + StringResources.GetString(28787);
            }
            if (!string.IsNullOrEmpty(userID))
            {
                strWhereA = strWhereA + StringResources.GetString(1716198) + userID.Replace("'", "''") + StringResources.GetString(28787);
                strWhereB = strWhereB + StringResources.GetString(1716198) + userID.Replace("'", "''") + StringResources.GetString(28787);
                strWhereC = strWhereC + StringResources.GetString(1716198) + userID.Replace("'", "''") + StringResources.GetString(28787);
            }
            if (!string.IsNullOrEmpty(ktypeID))
            {
                strWhereA = strWhereA + StringResources.GetString(419541) + ktypeID.Replace("'", "''") + StringResources.GetString(28787);
                // strWhereB takes its ktypeID condition from resource 1716233, while A and C use
                // 419541.
                strWhereB = strWhereB + StringResources.GetString(1716233) + ktypeID.Replace("'", "''") + StringResources.GetString(28787);
                strWhereC = strWhereC + StringResources.GetString(419541) + ktypeID.Replace("'", "''") + StringResources.GetString(28787);
            }
            string subQuery1 = "";
            string subQuery2 = "";
            string subQuery3 = "";
            string subQuery4 = "";
            string subQuery5 = "";
            string subQuery6 = "";
            string subQuery7 = "";
            string subQuery8 = "";
            string subQuery9 = "";
            string strTail = "";
            string sqlPart2 = StringResources.GetString(2953148);
            string sqlPart3 = StringResources.GetString(2953364);
            string sqlPart5 = StringResources.GetString(2953514);
            string strFormatArg = StringResources.GetString(2953583);
            string strAppend = "";
            // There are three cases. The default type gets its own select and tail and no
            // subqueries. The value of resource 330787 adds strAppend and a different select and
            // tail. Any other type reuses the default select with an empty tail. Both non-default
            // cases build the nine subqueries.
            if (strSearchType == StringResources.GetString(64526))
            {
                strSelect = StringResources.GetString(1716902);
                strTail = StringResources.GetString(1716939);
            }
            else
            {
                if (strSearchType == StringResources.GetString(330787))
                {
                    strAppend = StringResources.GetString(2954018);
                    strSelect = StringResources.GetString(1717016);
                    strTail = StringResources.GetString(1717055);
                }
                else
                {
                    strSelect = StringResources.GetString(1716902);
                    strTail = "";
                }
                // All nine subqueries use strWhereA; subqueries 3, 6 and 7 take strFormatArg as
                // their first argument, which makes strWhereA their second.
                subQuery1 = string.Format(StringResources.GetString(2954059), strWhereA);
                subQuery2 = string.Format(StringResources.GetString(2958793), strWhereA);
                subQuery3 = string.Format(StringResources.GetString(2963679), strFormatArg, strWhereA);
                subQuery4 = string.Format(StringResources.GetString(2970823), strWhereA);
                subQuery5 = string.Format(StringResources.GetString(2973007), strWhereA);
                subQuery6 = string.Format(StringResources.GetString(2975249), strFormatArg, strWhereA);
                subQuery7 = string.Format(StringResources.GetString(2976939), strFormatArg, strWhereA);
                subQuery8 = string.Format(StringResources.GetString(2980055), strWhereA);
                subQuery9 = string.Format(StringResources.GetString(2987511), strWhereA);
            }
            // For the default type the subquery slots are passed as empty strings; in that case
            // they were never built.
            bool isDefaultType = strSearchType == StringResources.GetString(64526);
            // Slot 0 is strSelect, 1–5 are the sqlParts, 6–7 are strWhereA and strWhereB, 8–16 are
            // the subqueries, 17 is strTail, 18 is strWhereC and 19 is strAppend. The format text
            // must use matching placeholders, and any index above 19 makes string.Format throw.
            string strSqlAll = string.Format(StringResources.GetString(2989231), new object[]
            {
                strSelect,
                sqlPart1,
                sqlPart2,
                sqlPart3,
                sqlPart4,
                sqlPart5,
                strWhereA,
                strWhereB,
                isDefaultType ? "" : subQuery1,
                isDefaultType ? "" : subQuery2,
                isDefaultType ? "" : subQuery3,
                isDefaultType ? "" : subQuery4,
                isDefaultType ? "" : subQuery5,
                isDefaultType ? "" : subQuery6,
                isDefaultType ? "" : subQuery7,
                isDefaultType ? "" : subQuery8,
                isDefaultType ? "" : subQuery9,
                strTail,
                strWhereC,
                strAppend
            });
            DataTable dtResult = DtHelper.GetWebSQLHelper(DBName).Query(strSqlAll).Tables[0];
            return dtResult;
        }
    }
}
