/*
 * Builds a list of Belrator_UpimageModel items for one date by running a fixed sequence of SQL
 * statements against the database chosen by DbName. Source rows are read with a date-filtered
 * query. A statement runs only when a check query returns a marker value, a composed statement
 * follows, and then every source row is written back in one batched statement. After one more
 * statement, rows are selected, those whose flag column equals the marker are kept, and each kept
 * row triggers its own detail query to fill a child list. The statement that may run at the start
 * always runs again just before returning.
 */
using DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Model;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {

        /// <summary>
        /// Date and pagetype are copied into each detail model. Date is also spliced into two SQL
        /// texts, dateType only picks a fragment, and DbName selects the helper used by every query
        /// and statement below.
        /// </summary>
        public override List<Model.Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
           
            string wechat = "";
            // dateType is compared with a single resource string, and any other value, including
            // null, takes the else branch, so there is no error path for unexpected types.
            if (dateType == Holders.StringResources.GetString(876494))
            {

                wechat = Holders.StringResources.GetString(876505);
            }
            else
            {
                wechat = Holders.StringResources.GetString(876580);
            }

            string[] queryParts;
            queryParts = new string[Holders.IntConstants.Get(113888)];
            // The query is built by concatenating fixed fragments around the chosen fragment and
            // the Date value. Date goes through EscapeSqlLiteral first, while wechat comes only
            // from resources. Any unassigned slot is null, which string.Concat treats as an empty
            // string.
            queryParts[Holders.IntConstants.Get(113892)] = Holders.StringResources.GetString(2034031);
            queryParts[Holders.IntConstants.Get(113896)] = wechat;
            queryParts[Holders.IntConstants.Get(113900)] = Holders.StringResources.GetString(882487);
            queryParts[Holders.IntConstants.Get(113904)] = EscapeSqlLiteral(Date);
            queryParts[Holders.IntConstants.Get(113908)] = Holders.StringResources.GetString(883243);
            string query;
            query = string.Concat(queryParts);
            DataTable sourceTable;
            // Only the table at the configured index of the returned DataSet is used, and it is
            // the source for the batched row statements further down.
            sourceTable = Holders.DtHelper.GetWebSQLHelper(DbName).Query(query).Tables[Holders.IntConstants.Get(113912)];
            StringBuilder builder;
            builder = new StringBuilder();
            StringBuilder sqlBuilder;
            sqlBuilder = new StringBuilder();
            string checkResult;
            checkResult = Holders.StringResources.GetString(28622);
            string checkSql;
            checkSql = Holders.StringResources.GetString(877693);
            // The default given to checkResult is immediately overwritten by the single string
            // from checkSql. The comparison below uses the same marker resource (22588) that later
            // filters result rows.
            checkResult = Holders.DtHelper.GetWebSQLHelper(DbName).GetSingleString(checkSql, Holders.IntConstants.Get(113916));
            int affected;
            bool executed;
            DataTable resultTable;
            List<Model.Belrator_UpimageModel> result;
            bool finished;
            // When the check matches, the statement under resource 877827 runs here. The identical
            // statement runs unconditionally at the end, so it brackets all the work in between.
            if (checkResult == Holders.StringResources.GetString(22588))
            {
                sqlBuilder = new StringBuilder();
                StringBuilder dropAppended;
                dropAppended = sqlBuilder.Append(Holders.StringResources.GetString(877827));
                bool dropped;
                // The affected-row count is compared with a configured threshold and mapped to one
                // of two configured ints before becoming a bool, so the flag follows those
                // constants rather than the raw count.
                dropped = (Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(sqlBuilder)) > Holders.IntConstants.Get(113920) ? Holders.IntConstants.Get(113928) : Holders.IntConstants.Get(113924)) != 0;
            }
            // All twelve fragments are appended in order into one builder and sent as a single
            // statement. Each intermediate Append result refers to that same builder, so only the
            // final text matters.
            sqlBuilder = new StringBuilder();
            StringBuilder createStep1;
            createStep1 = sqlBuilder.Append(Holders.StringResources.GetString(877896));
            StringBuilder createStep2;
            createStep2 = sqlBuilder.Append(Holders.StringResources.GetString(692861));
            StringBuilder createStep3;
            createStep3 = sqlBuilder.Append(Holders.StringResources.GetString(877971));
            StringBuilder createStep4;
            createStep4 = sqlBuilder.Append(Holders.StringResources.GetString(878022));
            StringBuilder createStep5;
            createStep5 = sqlBuilder.Append(Holders.StringResources.GetString(878071));
            StringBuilder createStep6;
            createStep6 = sqlBuilder.Append(Holders.StringResources.GetString(878128));
            StringBuilder createStep7;
            createStep7 = sqlBuilder.Append(Holders.StringResources.GetString(878183));
            StringBuilder createStep8;
            createStep8 = sqlBuilder.Append(Holders.StringResources.GetString(754923));
            StringBuilder createStep9;
            createStep9 = sqlBuilder.Append(Holders.StringResources.GetString(878240));
            StringBuilder createStep10;
            createStep10 = sqlBuilder.Append(Holders.StringResources.GetString(878291));
            StringBuilder createStep11;
            createStep11 = sqlBuilder.Append(Holders.StringResources.GetString(878346));
            StringBuilder createStep12;
            createStep12 = sqlBuilder.Append(Holders.StringResources.GetString(878401));
            affected = Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(sqlBuilder));
            // The builder is reset so the batched row statements do not carry the text that was
            // just executed.
            sqlBuilder = new StringBuilder();
            // Row statements are built and sent only when the source table has more rows than the
            // configured minimum, and otherwise no batch is sent.
            if (sourceTable.Rows.Count > Holders.IntConstants.Get(113932))
            {
                bool inserted;
                // Every row's text is appended to the same builder, so all rows reach the database
                // in one ExecuteSql call after the loop rather than one call per row.
                for (int rowIndex = Holders.IntConstants.Get(113936); rowIndex < sourceTable.Rows.Count; rowIndex += Holders.IntConstants.Get(114028))
                {
                    StringBuilder rowAppended;
                    rowAppended = sqlBuilder.Append(Holders.StringResources.GetString(878454));
                    StringBuilder target;
                    target = sqlBuilder;
                    string[] rowParts;
                    rowParts = new string[Holders.IntConstants.Get(113940)];
                    // Each row value and the request Date pass through EscapeSqlLiteral and are
                    // separated by the same literal (64599). The last slot closes the row with a
                    // different literal (64606).
                    rowParts[Holders.IntConstants.Get(113944)] = Holders.StringResources.GetString(878678);
                    rowParts[Holders.IntConstants.Get(113948)] = EscapeSqlLiteral(Convert.ToString(sourceTable.Rows[rowIndex][Holders.StringResources.GetString(878701)]));
                    rowParts[Holders.IntConstants.Get(113952)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113956)] = EscapeSqlLiteral(Convert.ToString(sourceTable.Rows[rowIndex][Holders.StringResources.GetString(878712)]));
                    rowParts[Holders.IntConstants.Get(113960)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113964)] = EscapeSqlLiteral(Date);
                    rowParts[Holders.IntConstants.Get(113968)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113972)] = EscapeSqlLiteral(Convert.ToString(sourceTable.Rows[rowIndex][Holders.StringResources.GetString(878721)]));
                    rowParts[Holders.IntConstants.Get(113976)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113980)] = EscapeSqlLiteral(Convert.ToString(sourceTable.Rows[rowIndex][Holders.StringResources.GetString(878738)]));
                    rowParts[Holders.IntConstants.Get(113984)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113988)] = EscapeSqlLiteral(Convert.ToString(sourceTable.Rows[rowIndex][Holders.StringResources.GetString(878753)]));
                    rowParts[Holders.IntConstants.Get(113992)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113996)] = EscapeSqlLiteral(Convert.ToString(sourceTable.Rows[rowIndex][Holders.StringResources.GetString(878770)]));
                    rowParts[Holders.IntConstants.Get(114000)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(114004)] = EscapeSqlLiteral(Convert.ToString(sourceTable.Rows[rowIndex][Holders.StringResources.GetString(692554)]));
                    rowParts[Holders.IntConstants.Get(114008)] = Holders.StringResources.GetString(64599);
                    // The column keyed by resource 878721 fills three slots of the same row text,
                    // at the positions given by the constants.
                    rowParts[Holders.IntConstants.Get(114012)] = EscapeSqlLiteral(Convert.ToString(sourceTable.Rows[rowIndex][Holders.StringResources.GetString(878721)]));
                    rowParts[Holders.IntConstants.Get(114016)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(114020)] = EscapeSqlLiteral(Convert.ToString(sourceTable.Rows[rowIndex][Holders.StringResources.GetString(878721)]));
                    rowParts[Holders.IntConstants.Get(114024)] = Holders.StringResources.GetString(64606);
                    StringBuilder insertAppended;
                    insertAppended = target.Append(string.Concat(rowParts));
                }
                // The batch's affected count is reduced to a flag in the same threshold-and-map
                // way as the other statements.
                inserted = (Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(sqlBuilder)) > Holders.IntConstants.Get(114032) ? Holders.IntConstants.Get(114040) : Holders.IntConstants.Get(114036)) != 0;
            }
            sqlBuilder = new StringBuilder();
            StringBuilder updateAppended;
            updateAppended = sqlBuilder.Append(Holders.StringResources.GetString(883481));
            // One more statement runs between the batched write and the select, so the select sees
            // whatever this step leaves in place.
            executed = (Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(sqlBuilder)) > Holders.IntConstants.Get(114044) ? Holders.IntConstants.Get(114052) : Holders.IntConstants.Get(114048)) != 0;
            sqlBuilder = new StringBuilder();
            StringBuilder selectAppended;
            selectAppended = sqlBuilder.Append(Holders.StringResources.GetString(879261));
            resultTable = Holders.DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(sqlBuilder)).Tables[Holders.IntConstants.Get(114056)];
            result = new List<Belrator_UpimageModel>();
            // The result table is checked for null and for a row count above the threshold, so
            // either case yields an empty list instead of entering the loop.
            if (resultTable != null && resultTable.Rows.Count > Holders.IntConstants.Get(114060))
            {
                Model.Belrator_UpimageModel model;
                for (int index = Holders.IntConstants.Get(114068); index < resultTable.Rows.Count; index += Holders.IntConstants.Get(114092))
                {
                    // Only rows whose column keyed by 878738 equals the same marker used by the
                    // check query become models, and all other rows are skipped.
                    if (Convert.ToString(resultTable.Rows[index][Holders.StringResources.GetString(878738)]) == Holders.StringResources.GetString(22588))
                    {
                        model = new Belrator_UpimageModel();
                        model.pvalue = Convert.ToString(resultTable.Rows[index][Holders.StringResources.GetString(879362)]);
                        // txtUrl joins two column values around a fixed literal. For a row whose
                        // 878804 column holds A and whose 878721 column holds B, the result is A,
                        // then the literal, then B.
                        model.txtUrl = Convert.ToString(resultTable.Rows[index][Holders.StringResources.GetString(878804)]) + Holders.StringResources.GetString(879373) + Convert.ToString(resultTable.Rows[index][Holders.StringResources.GetString(878721)]);
                        model.babtitle = Convert.ToString(resultTable.Rows[index][Holders.StringResources.GetString(878804)]);
                        string detailSql;
                        // One detail query is issued per kept row, filtered by that row's escaped
                        // 878721 value, so database round trips grow with the number of kept rows.
                        detailSql = Holders.StringResources.GetString(879392) + EscapeSqlLiteral(Convert.ToString(resultTable.Rows[index][Holders.StringResources.GetString(878721)])) + Holders.StringResources.GetString(879497);
                        DataTable detailTable;
                        detailTable = Holders.DtHelper.GetWebSQLHelper(DbName).Query(detailSql).Tables[Holders.IntConstants.Get(114072)];
                        List<Model.Belrator_UpimageDetaModel> details;
                        details = new List<Belrator_UpimageDetaModel>();
                        Model.Belrator_UpimageDetaModel detail;
                        // If the detail table is null or has no rows above the threshold, the
                        // model gets an empty list and viewId is never assigned, keeping its
                        // default.
                        if (detailTable != null && detailTable.Rows.Count > Holders.IntConstants.Get(114076))
                        {
                            for (int detailIndex = Holders.IntConstants.Get(114084); detailIndex < detailTable.Rows.Count; detailIndex += Holders.IntConstants.Get(114088))
                            {
                                detail = new Belrator_UpimageDetaModel();
                                detail.BType = Convert.ToString(detailTable.Rows[detailIndex][Holders.StringResources.GetString(878701)]);
                                detail.BaSTypeid = Convert.ToString(detailTable.Rows[detailIndex][Holders.StringResources.GetString(878753)]);
                                detail.baFilePath = Convert.ToString(detailTable.Rows[detailIndex][Holders.StringResources.GetString(878770)]);
                                detail.baTitle = Convert.ToString(detailTable.Rows[detailIndex][Holders.StringResources.GetString(692554)]);
                                detail.baDesc = Convert.ToString(detailTable.Rows[detailIndex][Holders.StringResources.GetString(878789)]);
                                // viewId is reassigned on every detail iteration with the same
                                // parent-row value, so it ends up the same whether there is one
                                // detail row or many.
                                model.viewId = Convert.ToString(resultTable.Rows[index][Holders.StringResources.GetString(878721)]);
                                // publicId and pagetype come from the method arguments, not from
                                // the detail row, so every detail produced by one call shares
                                // them.
                                detail.publicId = Date;
                                detail.pagetype = pagetype;
                                details.Add(detail);
                            }
                        }
                        // details is attached even when empty, so every kept row yields a model
                        // with a non-null list.
                        model.AMYDpLogPrintList = details;
                        result.Add(model);
                    }
                }
            }
            sqlBuilder = new StringBuilder();
            StringBuilder cleanupAppended;
            // The statement from the conditional branch runs here regardless of the check, after
            // the select and all detail queries have finished and the result list is complete.
            cleanupAppended = sqlBuilder.Append(Holders.StringResources.GetString(877827));
            finished = (Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(sqlBuilder)) > Holders.IntConstants.Get(114096) ? Holders.IntConstants.Get(114104) : Holders.IntConstants.Get(114100)) != 0;
            // The list holds one model per kept row, in the order the select returned them.
            return result;
        }
    }
}
