/*
 * Reads the rows for one image type, stores them back as a single batched statement, and returns
 * upload-image models with nested detail lists. The steps follow the shared order of this class:
 * an optional 877827 statement, the twelve-fragment statement, the batch, and the variant-specific
 * statement 881889. Query 879261 and the per-row detail queries follow, then a closing 877827.
 * Column values are turned into text with ObjectTextFormatter.Format, while imgType passes through
 * EscapeSqlLiteral wherever it enters SQL.
 */
using Holders;
using Model;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System;


namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// imgType filters the first query, fills the last slot of each batched row, and becomes
        /// each detail's publicId. dateType picks the fragment, pagetype is copied onto details,
        /// and DbName picks the helper.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string pagetypeNew = "";
            // Any dateType other than an exact match, null included, selects fragment 876580.
            if (dateType == StringResources.GetString(876494))
            {
                pagetypeNew = StringResources.GetString(876505);
            }
            else
            {
                pagetypeNew = StringResources.GetString(876580);
            }
            // The escaped imgType sits between fragments 880903 and 881565, after 879528 and the
            // chosen fragment, which together form the first query.
            string[] neweshu = new string[IntConstants.Get(71932)];
            neweshu[IntConstants.Get(71936)] = StringResources.GetString(879528);
            neweshu[IntConstants.Get(71940)] = pagetypeNew;
            neweshu[IntConstants.Get(71944)] = StringResources.GetString(880903);
            neweshu[IntConstants.Get(71948)] = EscapeSqlLiteral(imgType);
            neweshu[IntConstants.Get(71952)] = StringResources.GetString(881565);
            string eshu = string.Concat(neweshu);
            DataTable dt_auth = DtHelper.GetWebSQLHelper(DbName).Query(eshu).Tables[IntConstants.Get(71956)];

            StringBuilder strSql = new StringBuilder();

            // The starting value is replaced by the GetSingleString result before it is ever
            // compared.
            string num = StringResources.GetString(28622);
            string numGLDH = StringResources.GetString(877693);
            num = DtHelper.GetWebSQLHelper(DbName).GetSingleString(numGLDH, IntConstants.Get(71960));
            // A match with resource 22588 triggers 877827 before the rebuild; otherwise it is
            // skipped here but still runs at the end.
            if (num == StringResources.GetString(22588))
            {
                strSql = new StringBuilder();
                strSql.Append(StringResources.GetString(877827));
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(strSql));
            }

            // The shared twelve-fragment statement is executed once per call, before any batched
            // rows.
            strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(877896));
            strSql.Append(StringResources.GetString(692861));
            strSql.Append(StringResources.GetString(877971));
            strSql.Append(StringResources.GetString(878022));
            strSql.Append(StringResources.GetString(878071));
            strSql.Append(StringResources.GetString(878128));
            strSql.Append(StringResources.GetString(878183));
            strSql.Append(StringResources.GetString(754923));
            strSql.Append(StringResources.GetString(878240));
            strSql.Append(StringResources.GetString(878291));
            strSql.Append(StringResources.GetString(878346));
            strSql.Append(StringResources.GetString(878401));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(strSql));

            strSql = new StringBuilder();
            // Nothing is appended or executed unless dt_auth exceeds the IntConstants threshold.
            if (dt_auth.Rows.Count > IntConstants.Get(71976))
            {
                for (int i = IntConstants.Get(71980); i < dt_auth.Rows.Count; i += IntConstants.Get(72072))
                {
                    var authRow = dt_auth.Rows[i];
                    strSql.Append(StringResources.GetString(878454));
                    // Each group is opener 878678, then ten values split by 64599, then closer
                    // 64606. Column 878753 appears in both the fifth and ninth slots, and imgType
                    // is last. The nine column values here are produced by
                    // ObjectTextFormatter.Format.
                    string[] values = new string[IntConstants.Get(71984)];
                    values[IntConstants.Get(71988)] = StringResources.GetString(878678);
                    values[IntConstants.Get(71992)] = ObjectTextFormatter.Format(authRow[StringResources.GetString(878701)]);
                    values[IntConstants.Get(71996)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72000)] = ObjectTextFormatter.Format(authRow[StringResources.GetString(878712)]);
                    values[IntConstants.Get(72004)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72008)] = ObjectTextFormatter.Format(authRow[StringResources.GetString(878721)]);
                    values[IntConstants.Get(72012)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72016)] = ObjectTextFormatter.Format(authRow[StringResources.GetString(878738)]);
                    values[IntConstants.Get(72020)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72024)] = ObjectTextFormatter.Format(authRow[StringResources.GetString(878753)]);
                    values[IntConstants.Get(72028)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72032)] = ObjectTextFormatter.Format(authRow[StringResources.GetString(878770)]);
                    values[IntConstants.Get(72036)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72040)] = ObjectTextFormatter.Format(authRow[StringResources.GetString(692554)]);
                    values[IntConstants.Get(72044)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72048)] = ObjectTextFormatter.Format(authRow[StringResources.GetString(878789)]);
                    values[IntConstants.Get(72052)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72056)] = ObjectTextFormatter.Format(authRow[StringResources.GetString(878753)]);
                    values[IntConstants.Get(72060)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72064)] = EscapeSqlLiteral(imgType);
                    values[IntConstants.Get(72068)] = StringResources.GetString(64606);
                    strSql.Append(string.Concat(values));
                }
                // All groups built in the loop are sent together in one ExecuteSql call.
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(strSql));
            }

            strSql = new StringBuilder();
            // Statement 881889 is the step specific to the type variant, and it runs even when no
            // batch was sent.
            strSql.Append(StringResources.GetString(881889));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(strSql));

            strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(879261));
            // The rows of query 879261 become the returned models, after the 878738 filter below.
            DataTable dt = DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(strSql)).Tables[IntConstants.Get(72100)];

            List<Belrator_UpimageModel> _dr_array = new List<Belrator_UpimageModel>();
            if (dt != null && dt.Rows.Count > IntConstants.Get(72104))
            {
                Belrator_UpimageModel model = null;
                for (int i = IntConstants.Get(72112); i < dt.Rows.Count; i += IntConstants.Get(72136))
                {
                    var row = dt.Rows[i];
                    // A row is kept only when its formatted 878738 column equals resource 22588.
                    if (ObjectTextFormatter.Format(row[StringResources.GetString(878738)]) == StringResources.GetString(22588))
                    {
                        model = new Belrator_UpimageModel();
                        model.pvalue = ObjectTextFormatter.Format(row[StringResources.GetString(879362)]);
                        // txtUrl is column 878804, then separator 879373, then column 878721.
                        // babtitle is the 878804 part alone.
                        model.txtUrl = ObjectTextFormatter.Format(row[StringResources.GetString(878804)]) + StringResources.GetString(879373) + ObjectTextFormatter.Format(row[StringResources.GetString(878721)]);
                        model.babtitle = ObjectTextFormatter.Format(row[StringResources.GetString(878804)]);
                        // The formatted 878721 value is escaped and placed between fragments
                        // 879392 and 879497, giving one extra query per kept row.
                        string detailSql = StringResources.GetString(879392) + EscapeSqlLiteral(ObjectTextFormatter.Format(row[StringResources.GetString(878721)])) + StringResources.GetString(879497);
                        DataTable dtDetail = DtHelper.GetWebSQLHelper(DbName).Query(detailSql).Tables[IntConstants.Get(72116)];
                        List<Belrator_UpimageDetaModel> details = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel detail = null;
                        if (dtDetail != null && dtDetail.Rows.Count > IntConstants.Get(72120))
                        {
                            for (int k = IntConstants.Get(72128); k < dtDetail.Rows.Count; k += IntConstants.Get(72132))
                            {
                                var detailRow = dtDetail.Rows[k];
                                detail = new Belrator_UpimageDetaModel();
                                detail.BType = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878701)]);
                                detail.BaSTypeid = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878753)]);
                                detail.baFilePath = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878770)]);
                                detail.baTitle = ObjectTextFormatter.Format(detailRow[StringResources.GetString(692554)]);
                                detail.baDesc = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878789)]);
                                // viewId is assigned only inside the detail loop, so it stays at
                                // its default when no detail row is visited.
                                model.viewId = ObjectTextFormatter.Format(row[StringResources.GetString(878721)]);
                                // publicId takes imgType as passed in, unescaped.
                                detail.publicId = imgType;
                                detail.pagetype = pagetype;
                                details.Add(detail);
                            }
                        }
                        // The list is attached even if it is empty, so consumers get an empty list
                        // rather than null.
                        model.AMYDpLogPrintList = details;
                        _dr_array.Add(model);
                    }
                }
            }

            strSql = new StringBuilder();
            strSql.Append(StringResources.GetString(877827));
            // The closing 877827 statement runs after the models are built. An exception on any
            // earlier step prevents it, since there is no try/finally.
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(strSql));
            // The result is empty, not null, when no row qualifies.
            return _dr_array;
        }
    }
}
