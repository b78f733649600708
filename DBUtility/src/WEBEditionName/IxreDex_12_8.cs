/*
 * Writes bill-related rows to a web database chosen by DBName through DtHelper.GetWebSQLHelper.
 * Every SQL text is built by filling resource-held templates with caller values and the current
 * short date. InsertPtype reads a source table row by row, looks up two extra values per row, and
 * runs all generated statements as one batch. InsertEtype picks one of two templates by whether an
 * etype id was given. InsertBtype and InsertStock first count the bill's existing rows and then
 * pick one of two templates. Text values taken from DataTable rows pass through EscapeQuotes
 * before they enter SQL.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using Holders;

    internal class IxreDex_12_8 : IxreDex_12_7
    {
        public IxreDex_12_8()
        {
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// O'K becomes O''K; null is returned as null.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        public int InsertPtype(DataTable dt, string DBName)
        {
            string prcstr = string.Empty;
            string pNumber = string.Empty;
            string pName = string.Empty;
            string pScale = string.Empty;
            string id = string.Empty;
            // Only a table with more rows than this configured count is read; otherwise the batch
            // stays empty and ExecuteSql receives an empty string.
            if (dt.Rows.Count > IntConstants.Get(217500))
            {
                for (int t = IntConstants.Get(217504); t < dt.Rows.Count; t += IntConstants.Get(217584))
                {
                    pNumber = EscapeQuotes(Convert.ToString(dt.Rows[t][StringResources.GetString(3376827)]));
                    pName = EscapeQuotes(Convert.ToString(dt.Rows[t][StringResources.GetString(3376838)]));
                    // The lookup query is five pieces joined in order, with the escaped name and
                    // number placed between fixed resource texts.
                    string[] cmParams = new string[IntConstants.Get(217508)];
                    cmParams[IntConstants.Get(217512)] = StringResources.GetString(3376853);
                    cmParams[IntConstants.Get(217516)] = pName;
                    cmParams[IntConstants.Get(217520)] = StringResources.GetString(3377071);
                    cmParams[IntConstants.Get(217524)] = pNumber;
                    cmParams[IntConstants.Get(217528)] = StringResources.GetString(28787);
                    string sqlstr = string.Concat(cmParams);
                    DataTable dsimp = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sqlstr).Tables[IntConstants.Get(217532)];
                    // Both values are reset for each row, so a row whose lookup finds nothing gets
                    // empty values rather than the previous row's.
                    pScale = string.Empty;
                    id = string.Empty;
                    if (dsimp.Rows.Count > IntConstants.Get(217536))
                    {
                        // When the lookup returns rows, both values come from the configured row
                        // positions only, not from every match.
                        pScale = Convert.ToString(dsimp.Rows[IntConstants.Get(217540)][StringResources.GetString(236169)]);
                        id = Convert.ToString(dsimp.Rows[IntConstants.Get(217544)][StringResources.GetString(358857)]);
                    }
                    string rowFormat = StringResources.GetString(3377100);
                    object[] rowArgs = new object[IntConstants.Get(217548)];
                    rowArgs[IntConstants.Get(217552)] = EscapeQuotes(Convert.ToString(dt.Rows[t][StringResources.GetString(3374831)]));
                    rowArgs[IntConstants.Get(217556)] = EscapeQuotes(Convert.ToString(dt.Rows[t][StringResources.GetString(3377580)]));
                    rowArgs[IntConstants.Get(217560)] = pScale;
                    rowArgs[IntConstants.Get(217564)] = id;
                    rowArgs[IntConstants.Get(217568)] = EscapeQuotes(Convert.ToString(dt.Rows[t][StringResources.GetString(878738)]));
                    rowArgs[IntConstants.Get(217572)] = pName;
                    rowArgs[IntConstants.Get(217576)] = EscapeQuotes(Convert.ToString(dt.Rows[t][StringResources.GetString(3377601)]));
                    // Each statement carries the current date from ToShortDateString, whose text
                    // depends on the current culture.
                    DateTime now = DateTime.Now;
                    rowArgs[IntConstants.Get(217580)] = now.ToShortDateString();
                    // Statements are appended to one string, so the whole table is sent in a
                    // single ExecuteSql call whose return value is the method's result.
                    prcstr = prcstr + string.Format(rowFormat, rowArgs);
                }
            }
            return Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(prcstr);
        }

        public int InsertEtype(string billNumberID, string etypeid, string DBName)
        {
            string sql;
            DateTime now;
            // A null or empty etype id selects the three-argument template, which receives only
            // the bill id, a marker character and the date.
            if (string.IsNullOrEmpty(etypeid))
            {
                string insertFormat = StringResources.GetString(3378288);
                object marker = (char)IntConstants.Get(217588);
                now = DateTime.Now;
                sql = string.Format(insertFormat, billNumberID, marker, now.ToShortDateString());
                return Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);
            }
            string relationFormat = StringResources.GetString(770255);
            object[] getBtype = new object[IntConstants.Get(217592)];
            getBtype[IntConstants.Get(217596)] = billNumberID;
            getBtype[IntConstants.Get(217600)] = etypeid;
            // The marker is an integer constant cast to char, so string.Format writes it as that
            // single character rather than as a number.
            getBtype[IntConstants.Get(217604)] = (char)IntConstants.Get(217608);
            now = DateTime.Now;
            getBtype[IntConstants.Get(217612)] = now.ToShortDateString();
            sql = string.Format(relationFormat, getBtype);
            return Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);
        }

        public int InsertBtype(string billNumberID, string btypeid, string DBName)
        {
            string sql = "";
            DateTime now;
            // The existence check concatenates the bill id between two resource texts; when its
            // row count equals the configured count the first template is used, otherwise the
            // second.
            if (Holders.DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(3857906) + billNumberID + StringResources.GetString(3858007)).Tables[IntConstants.Get(217616)].Rows.Count == IntConstants.Get(217620))
            {
                string insertFormat = StringResources.GetString(3858046);
                object marker = (char)IntConstants.Get(217624);
                now = DateTime.Now;
                sql = string.Format(insertFormat, billNumberID, marker, now.ToShortDateString());
            }
            else
            {
                string updateFormat = StringResources.GetString(3858400);
                object marker = (char)IntConstants.Get(217628);
                now = DateTime.Now;
                sql = string.Format(updateFormat, billNumberID, marker, now.ToShortDateString());
            }
            return Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);
        }

        public int InsertStock(string billNumberID, string ktypeid, string DBName)
        {
            string sql = "";
            DateTime now;
            // Same flow as InsertBtype, sharing its query prefix but with its own suffix and its
            // own pair of templates.
            if (Holders.DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(3857906) + billNumberID + StringResources.GetString(3858760)).Tables[IntConstants.Get(217632)].Rows.Count == IntConstants.Get(217636))
            {
                string insertFormat = StringResources.GetString(3858799);
                object marker = (char)IntConstants.Get(217640);
                now = DateTime.Now;
                sql = string.Format(insertFormat, billNumberID, marker, now.ToShortDateString());
            }
            else
            {
                string updateFormat = StringResources.GetString(3859153);
                object marker = (char)IntConstants.Get(217644);
                now = DateTime.Now;
                sql = string.Format(updateFormat, billNumberID, marker, now.ToShortDateString());
            }
            return Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);
        }
    }
}
