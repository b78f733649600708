/*
 * Builds a list of image entries for one type id. It selects up to eight approved, visible
 * background rows from a recent date window, then runs a series of stored statements around a bulk
 * insert of those rows back into wj_back. Afterwards it reads a result table back and keeps only
 * the rows whose pagevalue is "4096", loading each one's wj_background details. Every statement
 * runs on a connection built from DbName with the Admin owner, one call after another, with no
 * transaction shown.
 */
using Model;

using System;
using System.Collections.Generic;
using System.Web;

using DBUtility.Helper;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// bTypeid is used for both the BaBTypeid and BaSTypeid filters and is stamped onto each
        /// detail item; pagetype is only copied onto the detail items. Returns an empty list rather
        /// than null when nothing matches.
        /// </summary>
        public override List<Model.Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            string whereStr = "";
            // The comparison ignores case, so "NOW" or "Now" selects today's rows. Any other
            // value, including an empty string, selects the last seven days counted from the
            // server's date.
            if (dateType.EqualsIC("now"))
            {
                whereStr = "and dbo.wj_back.BacTime >= CONVERT(varchar(100), GETDATE(), 23)";
            }
            else
            {
                whereStr = "and dbo.wj_back.BacTime>=convert(varchar(10),dateadd(day,-7,getdate()),120)";
            }

            // Only slots 13 to 18 are filled, and String.Concat treats the unset slots as empty.
            // The text is joined in index order, so the date filter in slot 17 ends up after the
            // BaSTypeid value in slot 16, not after the BaBTypeid value.
            string[] sqlStr = new string[19];
            sqlStr[13] = " select   Top 8  dbo.T_SortCode.TSC_Code as TSC_Code, * from   dbo.wj_back  " +
" left join  dbo.wj_background on dbo.wj_background.BaBid =dbo.wj_back.BacBaBid " +
" left join   dbo.wj_show on   dbo.wj_show.ShoBaBid=dbo.wj_background.BaBid" +
" where    dbo.wj_background.BaAPStatus ='审核通过' and  dbo.wj_background.BaIsShow=1 and dbo.wj_show.ShoType=1" +
" and dbo.wj_background.BaBTypeid=";
            // The type id is embedded as a parsed number, never as raw text; a non-numeric value
            // such as "abc" becomes 0 and matches that id instead.
            sqlStr[14] = ToSqlNumber(bTypeid);
            sqlStr[17] = whereStr;
            sqlStr[15] = " and dbo.wj_background.BaSTypeid=";
            sqlStr[16] = ToSqlNumber(bTypeid);
            sqlStr[18] = " order by dbo.wj_back.BacTime desc  ";

            string sql = String.Concat(sqlStr);
            // Tables[0] expects the query to return at least one result set; with no matches it is
            // an empty table, not null.
            DataTable datatable = MSSQLHelper.Query(SqlHelper.ConnectionStringLocalTransaction(DbName, SqlConnectionOwner.Admin), sql).Tables[0];

            StringBuilder sqlBuilder = new StringBuilder();
            String returnSql = "1003";
            string valueSql = ResourceStrings.GetString(877693);
            // The initial "1003" is always overwritten by the scalar result of the stored query,
            // which is compared as text on the next line.
            returnSql = MSSQLHelper.GetSingle(SqlHelper.ConnectionStringLocalTransaction(DbName, SqlConnectionOwner.Admin), valueSql, 0);

            // The stored statement here runs only when that check returns "4096". The same
            // statement also runs unconditionally before the method returns.
            if (returnSql.EqualsIC("4096"))
            {
                sqlBuilder = new StringBuilder();
                sqlBuilder.Append(ResourceStrings.GetString(877827));
                MSSQLHelper.GetInt(SqlHelper.ConnectionStringLocalTransaction(DbName, SqlConnectionOwner.Admin), sqlBuilder.ToString());
            }

            // Twelve stored fragments are joined in this exact order and sent as a single command,
            // so they must stay contiguous and ordered.
            sqlBuilder = new StringBuilder();
            sqlBuilder.Append(ResourceStrings.GetString(877896));
            sqlBuilder.Append(ResourceStrings.GetString(692861));
            sqlBuilder.Append(ResourceStrings.GetString(877971));
            sqlBuilder.Append(ResourceStrings.GetString(878022));
            sqlBuilder.Append(ResourceStrings.GetString(878071));
            sqlBuilder.Append(ResourceStrings.GetString(878128));
            sqlBuilder.Append(ResourceStrings.GetString(878183));
            sqlBuilder.Append(ResourceStrings.GetString(754923));
            sqlBuilder.Append(ResourceStrings.GetString(878240));
            sqlBuilder.Append(ResourceStrings.GetString(878291));
            sqlBuilder.Append(ResourceStrings.GetString(878346));
            sqlBuilder.Append(ResourceStrings.GetString(878401));
            MSSQLHelper.GetInt(SqlHelper.ConnectionStringLocalTransaction(DbName, SqlConnectionOwner.Admin), sqlBuilder.ToString());

            sqlBuilder = new StringBuilder();

            if (datatable.Rows.Count > 0) // 如果表中有数据
            {
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    sqlBuilder.Append(ResourceStrings.GetString(878454));
                    // Ten values are quoted with single quotes doubled, so a title such as O'Neil
                    // becomes O''Neil. The column order must match wj_back's column layout because
                    // no column list is given. The final value is the caller's bTypeid, not a
                    // column read from the row.
                    sqlBuilder.Append(" Insert into wj_back Values( " + "'" + EscapeSqlText(datatable.Rows[i]["BaBTypeid"]) + "'  " + "," + "'" + EscapeSqlText(datatable.Rows[i][ResourceStrings.GetString(878712)]) + "'  " + "," + "'" + EscapeSqlText(datatable.Rows[i]["BacBaBid"]) + "'  " + "," + "'" + EscapeSqlText(datatable.Rows[i]["pagevalue"]) + "'  " + "," + "'" + EscapeSqlText(datatable.Rows[i]["BaSTypeid"]) + "'  " + "," + "'" + EscapeSqlText(datatable.Rows[i]["BaFilePath"]) + "'  " + "," + "'" + EscapeSqlText(datatable.Rows[i]["BaTitle"]) + "'  " + "," + "'" + EscapeSqlText(datatable.Rows[i]["BaDesc"]) + "'  " + "," + "'" + EscapeSqlText(datatable.Rows[i]["BacBTitle"]) + "'  " + "," + "'" + EscapeSqlText(bTypeid) + "'  " + ")");
                }
                // All inserts for every row go to the database as one batch in a single call, and
                // only when the first query found rows.
                MSSQLHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DbName, SqlConnectionOwner.Admin), sqlBuilder.ToString());
            }

            sqlBuilder = new StringBuilder();
            sqlBuilder.Append(ResourceStrings.GetString(878819));
            MSSQLHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DbName, SqlConnectionOwner.Admin), sqlBuilder.ToString());

            sqlBuilder = new StringBuilder();
            sqlBuilder.Append(ResourceStrings.GetString(879261));
            // This table, not the first query's result, is what the returned list is built from.
            DataTable datatablenew = MSSQLHelper.Query(SqlHelper.ConnectionStringLocalTransaction(DbName, SqlConnectionOwner.Admin), sqlBuilder.ToString()).Tables[0];

            List<Belrator_UpimageModel> wmList = new List<Belrator_UpimageModel>();

            if (datatablenew != null && datatablenew.Rows.Count > 0)
            {
                Belrator_UpimageModel wuimodel = null;
                for (int i = 0; i < datatablenew.Rows.Count; i++)
                {
                    // An exact, case-sensitive text comparison; rows with any other pagevalue, or
                    // a null one, are skipped.
                    if (datatablenew.Rows[i]["pagevalue"].ToString() == "4096")
                    {
                        wuimodel = new Belrator_UpimageModel();
                        wuimodel.pvalue = datatablenew.Rows[i]["TSC_Code"].ToString();
                        // The link is formed by putting a stored separator between the title and
                        // the background id.
                        wuimodel.txtUrl = String.Concat(datatablenew.Rows[i]["BacBTitle"].ToString(), ResourceStrings.GetString(879373), datatablenew.Rows[i]["BacBaBid"].ToString());
                        wuimodel.babtitle = datatablenew.Rows[i]["BacBTitle"].ToString();
                        //获取详细内容
                        string detailSql = String.Concat("select  *  from  dbo.wj_background  where    dbo.wj_background.BaBid=", EscapeSqlText(datatablenew.Rows[i]["BacBaBid"]), ResourceStrings.GetString(879497));
                        // The background id is spliced in with single quotes doubled but without
                        // surrounding quotes. Each matched row triggers its own round trip.
                        DataTable datardeta = MSSQLHelper.Query(SqlHelper.ConnectionStringLocalTransaction(DbName, SqlConnectionOwner.Admin), detailSql).Tables[0];
                        List<Belrator_UpimageDetaModel> listdeta = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel wuimodeldeta = null;
                        if (datardeta != null && datardeta.Rows.Count > 0)
                        {
                            for (int j = 0; j < datardeta.Rows.Count; j++)
                            {
                                wuimodeldeta = new Belrator_UpimageDetaModel();
                                wuimodeldeta.BType = datardeta.Rows[j]["BaBTypeid"].ToString();
                                wuimodeldeta.BaSTypeid = datardeta.Rows[j]["BaSTypeid"].ToString();
                                wuimodeldeta.baFilePath = datardeta.Rows[j]["BaFilePath"].ToString();
                                wuimodeldeta.baTitle = datardeta.Rows[j]["BaTitle"].ToString();
                                wuimodeldeta.baDesc = datardeta.Rows[j]["BaDesc"].ToString();
                                // The image source receives the same id on every pass, so it stays
                                // unset when the detail query returns no rows.
                                wuimodel.imgsrc = datatablenew.Rows[i]["BacBaBid"].ToString();
                                wuimodeldeta.bTypeid = bTypeid;
                                wuimodeldeta.pagetype = pagetype;

                                listdeta.Add(wuimodeldeta);
                            }
                        }
                        // The detail list is attached even when it is empty, so it is never null.
                        wuimodel.AMYDpLogPrintList = listdeta;

                        wmList.Add(wuimodel);
                    }
                }
            }

            sqlBuilder = new StringBuilder();
            sqlBuilder.Append(ResourceStrings.GetString(877827));
            // This repeats the statement from the conditional step near the start and runs
            // regardless of the earlier scalar result.
            MSSQLHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction(DbName, SqlConnectionOwner.Admin), sqlBuilder.ToString());

            return wmList;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. A null input
        /// returns null, which concatenation treats as empty; DBNull converts to an empty string.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Parses the text as a long and re-emits it, so " 42" becomes "42". Text that is empty,
        /// non-numeric or outside the long range becomes "0".
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "0";
        }

    }
}
