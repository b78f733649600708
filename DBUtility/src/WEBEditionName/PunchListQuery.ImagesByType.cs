/*
 * Runs a fixed sequence of SQL statements against the database named by DbName to gather image
 * records of one type and return them as upload models, each carrying its detail rows. Source rows
 * are read with a query built from imgType and a fragment chosen by dateType, then written back in
 * one batch, and a listing query supplies the rows turned into models. Every SQL text is assembled
 * from StringResources fragments, and each data value is quote-escaped before being concatenated
 * in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Holders;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {

        /// <summary>
        /// Returns an empty list when the listing has no qualifying rows; pagetype is never used in
        /// SQL and is only copied onto each detail model.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string _day = "";

            // Exact, case-sensitive comparison, so any other value, including null, selects the
            // alternative fragment.
            if (dateType == StringResources.GetString(876494))
            {
                _day = StringResources.GetString(876505);
            }
            else
            {
                _day = StringResources.GetString(876580);
            }

            string[] param = new string[IntConstants.Get(245300)];
            param[IntConstants.Get(245304)] = StringResources.GetString(879528);
            param[IntConstants.Get(245308)] = _day;
            param[IntConstants.Get(245312)] = StringResources.GetString(880903);
            // A null imgType becomes empty, and single quotes are doubled so the value stays
            // inside a quoted SQL literal; for example, a'b becomes a''b.
            param[IntConstants.Get(245316)] = (imgType ?? string.Empty).Replace("'", "''");
            param[IntConstants.Get(245320)] = StringResources.GetString(881565);

            string json = string.Concat(param);

            // Every helper call in this method passes the same DbName, so all statements and
            // queries run against one database.
            DataTable dt = DtHelper.GetWebSQLHelper(DbName).Query(json).Tables[IntConstants.Get(245324)];

            StringBuilder sbLayer = new StringBuilder();
            string upFileDBName = StringResources.GetString(28622);
            string tableName = StringResources.GetString(877693);
            // The lookup result replaces the initial value and is compared with the same resource
            // value that later selects listing rows.
            upFileDBName = DtHelper.GetWebSQLHelper(DbName).GetSingleString(tableName, IntConstants.Get(245328));

            // When it matches, this runs the same statement the method runs just before returning.
            if (upFileDBName == StringResources.GetString(22588))
            {
                sbLayer = new StringBuilder();
                sbLayer.Append(StringResources.GetString(877827));
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(sbLayer));
            }

            // Twelve fragments form one statement that runs unconditionally, before any source
            // rows are inserted.
            sbLayer = new StringBuilder();
            sbLayer.Append(StringResources.GetString(877896));
            sbLayer.Append(StringResources.GetString(692861));
            sbLayer.Append(StringResources.GetString(877971));
            sbLayer.Append(StringResources.GetString(878022));
            sbLayer.Append(StringResources.GetString(878071));
            sbLayer.Append(StringResources.GetString(878128));
            sbLayer.Append(StringResources.GetString(878183));
            sbLayer.Append(StringResources.GetString(754923));
            sbLayer.Append(StringResources.GetString(878240));
            sbLayer.Append(StringResources.GetString(878291));
            sbLayer.Append(StringResources.GetString(878346));
            sbLayer.Append(StringResources.GetString(878401));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(sbLayer));

            sbLayer = new StringBuilder();
            // Rows are appended only when dt has more rows than the threshold constant, so an
            // empty builder is never executed.
            if (dt.Rows.Count > IntConstants.Get(245344))
            {
                for (int _rint = IntConstants.Get(245348); _rint < dt.Rows.Count; _rint += IntConstants.Get(245440))
                {
                    var sourceRow = dt.Rows[_rint];
                    string separator = StringResources.GetString(64599);

                    // Each source row adds an opening fragment and then a value list.
                    sbLayer.Append(StringResources.GetString(878454));
                    // The list holds a leading fragment, nine escaped column values and the
                    // escaped imgType, with a separator between each pair, and ends with a closing
                    // fragment; a null cell becomes an empty string.
                    string[] values = new string[IntConstants.Get(245352)];
                    values[IntConstants.Get(245356)] = StringResources.GetString(878678);
                    values[IntConstants.Get(245360)] = (ObjectTextFormatter.Format(sourceRow[StringResources.GetString(878701)]) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245364)] = separator;
                    values[IntConstants.Get(245368)] = (ObjectTextFormatter.Format(sourceRow[StringResources.GetString(878712)]) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245372)] = separator;
                    values[IntConstants.Get(245376)] = (ObjectTextFormatter.Format(sourceRow[StringResources.GetString(878721)]) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245380)] = separator;
                    values[IntConstants.Get(245384)] = (ObjectTextFormatter.Format(sourceRow[StringResources.GetString(878738)]) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245388)] = separator;
                    values[IntConstants.Get(245392)] = (ObjectTextFormatter.Format(sourceRow[StringResources.GetString(878753)]) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245396)] = separator;
                    values[IntConstants.Get(245400)] = (ObjectTextFormatter.Format(sourceRow[StringResources.GetString(878770)]) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245404)] = separator;
                    values[IntConstants.Get(245408)] = (ObjectTextFormatter.Format(sourceRow[StringResources.GetString(692554)]) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245412)] = separator;
                    values[IntConstants.Get(245416)] = (ObjectTextFormatter.Format(sourceRow[StringResources.GetString(878789)]) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245420)] = separator;
                    values[IntConstants.Get(245424)] = (ObjectTextFormatter.Format(sourceRow[StringResources.GetString(878753)]) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245428)] = separator;
                    values[IntConstants.Get(245432)] = (imgType ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245436)] = StringResources.GetString(64606);
                    // All rows share one builder, so the whole batch goes to the database in a
                    // single ExecuteSql call after the loop.
                    sbLayer.Append(string.Concat(values));
                }
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(sbLayer));
            }

            sbLayer = new StringBuilder();
            // This follow-up statement runs whether or not any rows were inserted.
            sbLayer.Append(StringResources.GetString(881889));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(sbLayer));

            sbLayer = new StringBuilder();
            sbLayer.Append(StringResources.GetString(879261));
            // The listing that drives model building comes from this query, not from dt.
            DataTable dtList = DtHelper.GetWebSQLHelper(DbName).Query(ObjectTextFormatter.Format(sbLayer)).Tables[IntConstants.Get(245468)];

            List<Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            // A null table yields a constant, and a non-null table yields 1 only when its row
            // count exceeds the threshold; the loop runs only for a nonzero result.
            if ((dtList == null ? IntConstants.Get(245476) : (dtList.Rows.Count > IntConstants.Get(245472) ? 1 : 0)) != 0)
            {
                Belrator_UpimageModel QueryModel = null;

                for (int i = IntConstants.Get(245480); i < dtList.Rows.Count; i += IntConstants.Get(245504))
                {
                    var listRow = dtList.Rows[i];

                    // Only rows whose column equals the resource value produce a model; all other
                    // rows are skipped.
                    if (ObjectTextFormatter.Format(listRow[StringResources.GetString(878738)]) == StringResources.GetString(22588))
                    {
                        QueryModel = new Belrator_UpimageModel();
                        QueryModel.pvalue = ObjectTextFormatter.Format(listRow[StringResources.GetString(879362)]);
                        // The URL joins the title column, a fixed fragment and the id column; for
                        // example, title T and id 7 give T, the fragment, then 7.
                        QueryModel.txtUrl = ObjectTextFormatter.Format(listRow[StringResources.GetString(878804)]) + StringResources.GetString(879373) + ObjectTextFormatter.Format(listRow[StringResources.GetString(878721)]);
                        QueryModel.babtitle = ObjectTextFormatter.Format(listRow[StringResources.GetString(878804)]);

                        // One detail query runs per qualifying listing row, filtered by that row's
                        // escaped id value.
                        string detailSql = StringResources.GetString(879392) + ((ObjectTextFormatter.Format(listRow[StringResources.GetString(878721)]) ?? string.Empty).Replace("'", "''")) + StringResources.GetString(879497);
                        DataTable dtDetail = DtHelper.GetWebSQLHelper(DbName).Query(detailSql).Tables[IntConstants.Get(245484)];

                        List<Belrator_UpimageDetaModel> tempList = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel czModel = null;
                        if ((dtDetail == null ? IntConstants.Get(245492) : (dtDetail.Rows.Count > IntConstants.Get(245488) ? 1 : 0)) != 0)
                        {
                            for (int j = IntConstants.Get(245496); j < dtDetail.Rows.Count; j += IntConstants.Get(245500))
                            {
                                var detailRow = dtDetail.Rows[j];

                                czModel = new Belrator_UpimageDetaModel();
                                czModel.BType = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878701)]);
                                czModel.BaSTypeid = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878753)]);
                                czModel.baFilePath = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878770)]);
                                czModel.baTitle = ObjectTextFormatter.Format(detailRow[StringResources.GetString(692554)]);
                                czModel.baDesc = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878789)]);
                                // viewId is assigned inside the detail loop, so it stays unset
                                // when the detail query returns no rows above the threshold.
                                QueryModel.viewId = ObjectTextFormatter.Format(listRow[StringResources.GetString(878721)]);
                                // Both fields copy the method arguments as given; imgType is not
                                // escaped here because it is not placed into SQL.
                                czModel.publicId = imgType;
                                czModel.pagetype = pagetype;

                                tempList.Add(czModel);
                            }
                        }
                        // The model is added even when tempList is empty.
                        QueryModel.AMYDpLogPrintList = tempList;
                        modelList.Add(QueryModel);
                    }
                }
            }

            sbLayer = new StringBuilder();
            // This closing statement runs only when every earlier step has succeeded, because an
            // exception from any query or statement leaves the method before reaching it.
            sbLayer.Append(StringResources.GetString(877827));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(sbLayer));

            return modelList;
        }
    }
}
