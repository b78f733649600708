/*
 * Loads the rows matching one date, writes them back to the database as one batched statement, and
 * returns them grouped into upload-image models. The flow runs in a fixed order, shared with the
 * employee and type variants in this class. A single-value check may run the statement keyed
 * 877827, then a twelve-fragment statement runs, then the batched rows, then statement 883481.
 * After that, query 879261 is read and one detail query runs for each qualifying row. The 877827
 * statement closes the call. Every SQL text comes from StringResources, and each step calls
 * DtHelper.GetWebSQLHelper(DbName) again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Holders;
using Model;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Date is used in three places: it is escaped into the filter query, escaped into each
        /// batched row, and copied unescaped onto every detail's publicId. pagetype goes only onto
        /// the details, and DbName chooses the helper for every statement.
        /// </summary>
        public override List<Model.Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            string Months = "";
            // This is an ordinal string comparison, so null or any other value of dateType takes
            // the else branch and its fragment 876580.
            if (dateType == StringResources.GetString(876494))
            {
                Months = StringResources.GetString(876505);
            }
            else {
                Months = StringResources.GetString(876580);
            }

            // The pieces are concatenated with no separators, and the array length and slot
            // positions come from IntConstants. Date is the only caller value here, and it goes
            // through EscapeSqlLiteral.
            string[] strParameter = new string[IntConstants.Get(72152)];
            strParameter[IntConstants.Get(72156)] = StringResources.GetString(882333);
            strParameter[IntConstants.Get(72160)] = Months;
            strParameter[IntConstants.Get(72164)] = StringResources.GetString(882487);
            strParameter[IntConstants.Get(72168)] = EscapeSqlLiteral(Date);
            strParameter[IntConstants.Get(72172)] = StringResources.GetString(883243);
            string strWhere = string.Concat(strParameter);

            // Only the table at the IntConstants index of the returned DataSet is kept. dt is not
            // used again until it feeds the batched rows.
            DataTable dt = DtHelper.GetWebSQLHelper(DbName).Query(strWhere).Tables[IntConstants.Get(72176)];

            StringBuilder stringBuilder1 = new StringBuilder();
            // This starting value is always replaced at the next assignment, before Cid is
            // compared.
            string Cid = StringResources.GetString(28622);
            string cids = StringResources.GetString(877693);
            Cid = DtHelper.GetWebSQLHelper(DbName).GetSingleString(cids, IntConstants.Get(72180));

            // The comparison uses resource 22588, the same value later used to filter the rows
            // read back from query 879261.
            if (Cid == StringResources.GetString(22588))
            {
                stringBuilder1 = new StringBuilder();
                stringBuilder1.Append(StringResources.GetString(877827));
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(stringBuilder1.ToString());
            }

            // The twelve fragments are joined with no separators and run as one statement on every
            // call. It comes after the conditional 877827 statement and before the batched rows.
            stringBuilder1 = new StringBuilder();
            stringBuilder1.Append(StringResources.GetString(877896));
            stringBuilder1.Append(StringResources.GetString(692861));
            stringBuilder1.Append(StringResources.GetString(877971));
            stringBuilder1.Append(StringResources.GetString(878022));
            stringBuilder1.Append(StringResources.GetString(878071));
            stringBuilder1.Append(StringResources.GetString(878128));
            stringBuilder1.Append(StringResources.GetString(878183));
            stringBuilder1.Append(StringResources.GetString(754923));
            stringBuilder1.Append(StringResources.GetString(878240));
            stringBuilder1.Append(StringResources.GetString(878291));
            stringBuilder1.Append(StringResources.GetString(878346));
            stringBuilder1.Append(StringResources.GetString(878401));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(stringBuilder1.ToString());

            stringBuilder1 = new StringBuilder();
            // The threshold comes from IntConstants. If dt does not exceed it, the builder stays
            // empty and no batch statement is executed.
            if (dt.Rows.Count > IntConstants.Get(72196))
            {
                // The start index and the step both come from IntConstants, so which rows are
                // visited depends on those values.
                for (int i = IntConstants.Get(72200); i < dt.Rows.Count; i += IntConstants.Get(72292))
                {
                    DataRow row = dt.Rows[i];
                    // Each visited row appends prefix 878454 and then its value group to the same
                    // builder, so all rows go to the database in one ExecuteSql call.
                    stringBuilder1.Append(StringResources.GetString(878454));

                    // A group is opener 878678, then ten escaped values separated by 64599, then
                    // closer 64606. Date fills the third slot, and column 878721 fills the fourth,
                    // ninth and tenth. For example, with columns A and B first, the group reads
                    // 878678 A 64599 B 64599 Date 64599 … 64606.
                    string[] iStrs = new string[IntConstants.Get(72204)];
                    iStrs[IntConstants.Get(72208)] = StringResources.GetString(878678);
                    iStrs[IntConstants.Get(72212)] = EscapeSqlLiteral(Convert.ToString(row[StringResources.GetString(878701)]));
                    iStrs[IntConstants.Get(72216)] = StringResources.GetString(64599);
                    iStrs[IntConstants.Get(72220)] = EscapeSqlLiteral(Convert.ToString(row[StringResources.GetString(878712)]));
                    iStrs[IntConstants.Get(72224)] = StringResources.GetString(64599);
                    iStrs[IntConstants.Get(72228)] = EscapeSqlLiteral(Date);
                    iStrs[IntConstants.Get(72232)] = StringResources.GetString(64599);
                    iStrs[IntConstants.Get(72236)] = EscapeSqlLiteral(Convert.ToString(row[StringResources.GetString(878721)]));
                    iStrs[IntConstants.Get(72240)] = StringResources.GetString(64599);
                    iStrs[IntConstants.Get(72244)] = EscapeSqlLiteral(Convert.ToString(row[StringResources.GetString(878738)]));
                    iStrs[IntConstants.Get(72248)] = StringResources.GetString(64599);
                    iStrs[IntConstants.Get(72252)] = EscapeSqlLiteral(Convert.ToString(row[StringResources.GetString(878753)]));
                    iStrs[IntConstants.Get(72256)] = StringResources.GetString(64599);
                    iStrs[IntConstants.Get(72260)] = EscapeSqlLiteral(Convert.ToString(row[StringResources.GetString(878770)]));
                    iStrs[IntConstants.Get(72264)] = StringResources.GetString(64599);
                    iStrs[IntConstants.Get(72268)] = EscapeSqlLiteral(Convert.ToString(row[StringResources.GetString(692554)]));
                    iStrs[IntConstants.Get(72272)] = StringResources.GetString(64599);
                    iStrs[IntConstants.Get(72276)] = EscapeSqlLiteral(Convert.ToString(row[StringResources.GetString(878721)]));
                    iStrs[IntConstants.Get(72280)] = StringResources.GetString(64599);
                    iStrs[IntConstants.Get(72284)] = EscapeSqlLiteral(Convert.ToString(row[StringResources.GetString(878721)]));
                    iStrs[IntConstants.Get(72288)] = StringResources.GetString(64606);
                    stringBuilder1.Append(string.Concat(iStrs));
                }
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(stringBuilder1.ToString());
            }

            stringBuilder1 = new StringBuilder();
            // This statement is specific to the date variant; the employee and type variants run
            // 880459 and 881889 at the same point.
            stringBuilder1.Append(StringResources.GetString(883481));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(stringBuilder1.ToString());

            stringBuilder1 = new StringBuilder();
            stringBuilder1.Append(StringResources.GetString(879261));
            // The same query, 879261, is read by all three variants. Its rows decide which models
            // are returned.
            DataTable user = DtHelper.GetWebSQLHelper(DbName).Query(stringBuilder1.ToString()).Tables[IntConstants.Get(72320)];

            List<Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            if (user != null && user.Rows.Count > IntConstants.Get(72324))
            {
                Belrator_UpimageModel modelAdd = null;
                for (int i = IntConstants.Get(72332); i < user.Rows.Count; i += IntConstants.Get(72356))
                {
                    DataRow userRow = user.Rows[i];
                    // Only rows whose 878738 column equals resource 22588 become models, and all
                    // other rows are skipped entirely.
                    if (Convert.ToString(userRow[StringResources.GetString(878738)]) == StringResources.GetString(22588))
                    {
                        modelAdd = new Belrator_UpimageModel();
                        modelAdd.pvalue = Convert.ToString(userRow[StringResources.GetString(879362)]);
                        // txtUrl joins column 878804, separator 879373 and column 878721. babtitle
                        // repeats the 878804 part alone.
                        modelAdd.txtUrl = string.Concat(Convert.ToString(userRow[StringResources.GetString(878804)]), StringResources.GetString(879373), Convert.ToString(userRow[StringResources.GetString(878721)]));
                        modelAdd.babtitle = Convert.ToString(userRow[StringResources.GetString(878804)]);

                        // Column 878721 of the row, escaped, keys a separate detail query, so
                        // there is one database round trip per qualifying row.
                        string detailSql = string.Concat(StringResources.GetString(879392), EscapeSqlLiteral(Convert.ToString(userRow[StringResources.GetString(878721)])), StringResources.GetString(879497));
                        DataTable detailTable = DtHelper.GetWebSQLHelper(DbName).Query(detailSql).Tables[IntConstants.Get(72336)];

                        List<Belrator_UpimageDetaModel> detailList = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel detailAdd = null;
                        if (detailTable != null && detailTable.Rows.Count > IntConstants.Get(72340))
                        {
                            for (int k = IntConstants.Get(72348); k < detailTable.Rows.Count; k += IntConstants.Get(72352))
                            {
                                DataRow detailRow = detailTable.Rows[k];
                                detailAdd = new Belrator_UpimageDetaModel();
                                detailAdd.BType = Convert.ToString(detailRow[StringResources.GetString(878701)]);
                                detailAdd.BaSTypeid = Convert.ToString(detailRow[StringResources.GetString(878753)]);
                                detailAdd.baFilePath = Convert.ToString(detailRow[StringResources.GetString(878770)]);
                                detailAdd.baTitle = Convert.ToString(detailRow[StringResources.GetString(692554)]);
                                detailAdd.baDesc = Convert.ToString(detailRow[StringResources.GetString(878789)]);
                                // viewId is set only inside the detail loop. When the detail query
                                // returns nothing past the threshold, it keeps the model's
                                // default.
                                modelAdd.viewId = Convert.ToString(userRow[StringResources.GetString(878721)]);
                                detailAdd.publicId = Date;
                                detailAdd.pagetype = pagetype;
                                detailList.Add(detailAdd);
                            }
                        }
                        // The detail list is assigned even when it is empty, so each returned
                        // model carries a list rather than null.
                        modelAdd.AMYDpLogPrintList = detailList;
                        modelList.Add(modelAdd);
                    }
                }
            }

            stringBuilder1 = new StringBuilder();
            // This is the same statement that ran conditionally at the start, now run
            // unconditionally. Nothing is wrapped in try/finally, so an exception on an earlier
            // step leaves it unrun.
            stringBuilder1.Append(StringResources.GetString(877827));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(stringBuilder1.ToString());

            // When no row qualifies, an empty list is returned rather than null.
            return modelList;
        }
    }
}
