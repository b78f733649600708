using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Holders;
using Model;

namespace DBUtility.WEBEditionName
{

    /// <summary>
    /// 网站版本名称ElvaRex_3
    /// </summary>
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取图片数据
        /// </summary>
        /// <param name="imgType">图片类型</param>
        /// <param name="dateType">日期类型</param>
        /// <param name="pagetype">页面类型</param>
        /// <param name="DbName">数据库名称</param>
        /// <returns></returns>
        override public List<Model.Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            // The date fragment spliced into the WHERE clause depends on dateType. Any value that
            // doesn't match the first option falls through to the second fragment, so an empty or
            // unknown dateType never fails here.
            string datestr = "";
            if (dateType == StringResources.GetString(876494))
            {
                datestr = StringResources.GetString(876505);
            }
            else
            {
                datestr = StringResources.GetString(876580);
            }
            string[] strarr = new string[IntConstants.Get(175820)];
            strarr[IntConstants.Get(175824)] = StringResources.GetString(879528);
            strarr[IntConstants.Get(175828)] = datestr;
            strarr[IntConstants.Get(175832)] = StringResources.GetString(880903);
            // imgType is concatenated into SQL text rather than bound as a parameter, so its
            // single quotes are doubled first. Only imgType is escaped; the other four pieces are
            // fixed strings.
            strarr[IntConstants.Get(175836)] = EscapeSqlValue(imgType);
            strarr[IntConstants.Get(175840)] = StringResources.GetString(881565);
            string _wheres = string.Concat(strarr);
            // This reads the matching source records before the working table is rebuilt, so dt
            // holds the selected range.
            DataTable dt = DtHelper.GetWebSQLHelper(DbName).Query(_wheres).Tables[IntConstants.Get(175844)];

            StringBuilder _subHashStr = new StringBuilder();
            string res;
            string pstkey = StringResources.GetString(877693);
            // The reply is compared with the same constant that later marks rows for display. On a
            // match, the statement that is also run before returning is executed now, so each call
            // starts from the same state.
            res = DtHelper.GetWebSQLHelper(DbName).GetSingleString(pstkey, IntConstants.Get(175848));
            if (res == StringResources.GetString(22588))
            {
                _subHashStr = new StringBuilder();
                _subHashStr.Append(StringResources.GetString(877827));
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(_subHashStr));
            }

            // These pieces form one statement and are sent in a single Execute call. The text is
            // only valid once all twelve have been appended in this order.
            _subHashStr = new StringBuilder();
            _subHashStr.Append(StringResources.GetString(877896));
            _subHashStr.Append(StringResources.GetString(692861));
            _subHashStr.Append(StringResources.GetString(877971));
            _subHashStr.Append(StringResources.GetString(878022));
            _subHashStr.Append(StringResources.GetString(878071));
            _subHashStr.Append(StringResources.GetString(878128));
            _subHashStr.Append(StringResources.GetString(878183));
            _subHashStr.Append(StringResources.GetString(754923));
            _subHashStr.Append(StringResources.GetString(878240));
            _subHashStr.Append(StringResources.GetString(878291));
            _subHashStr.Append(StringResources.GetString(878346));
            _subHashStr.Append(StringResources.GetString(878401));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(_subHashStr));

            _subHashStr = new StringBuilder();
            // With no source rows, no insert batch is built and nothing is executed for this step.
            if (dt.Rows.Count > IntConstants.Get(175864))
            {
                for (int i = IntConstants.Get(175868); i < dt.Rows.Count; i += IntConstants.Get(175960))
                {
                    // Each row adds its own statement text to one buffer, and the whole batch runs
                    // once after the loop, not once per row.
                    _subHashStr.Append(StringResources.GetString(878454));
                    var row = dt.Rows[i];
                    string[] values = new string[IntConstants.Get(175872)];
                    values[IntConstants.Get(175876)] = StringResources.GetString(878678);
                    // Every row value is formatted to text and escaped, because it lands inside a
                    // quoted SQL literal. For example, O'Neil is written as O''Neil.
                    values[IntConstants.Get(175880)] = EscapeSqlValue(ObjectTextFormatter.Format(row[StringResources.GetString(878701)]));
                    values[IntConstants.Get(175884)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175888)] = EscapeSqlValue(ObjectTextFormatter.Format(row[StringResources.GetString(878712)]));
                    values[IntConstants.Get(175892)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175896)] = EscapeSqlValue(ObjectTextFormatter.Format(row[StringResources.GetString(878721)]));
                    values[IntConstants.Get(175900)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175904)] = EscapeSqlValue(ObjectTextFormatter.Format(row[StringResources.GetString(878738)]));
                    values[IntConstants.Get(175908)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175912)] = EscapeSqlValue(ObjectTextFormatter.Format(row[StringResources.GetString(878753)]));
                    values[IntConstants.Get(175916)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175920)] = EscapeSqlValue(ObjectTextFormatter.Format(row[StringResources.GetString(878770)]));
                    values[IntConstants.Get(175924)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175928)] = EscapeSqlValue(ObjectTextFormatter.Format(row[StringResources.GetString(692554)]));
                    values[IntConstants.Get(175932)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175936)] = EscapeSqlValue(ObjectTextFormatter.Format(row[StringResources.GetString(878789)]));
                    values[IntConstants.Get(175940)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175944)] = EscapeSqlValue(ObjectTextFormatter.Format(row[StringResources.GetString(878753)]));
                    values[IntConstants.Get(175948)] = StringResources.GetString(64599);
                    // Each copied row is stamped with the requested imgType, not a value taken
                    // from the source row.
                    values[IntConstants.Get(175952)] = EscapeSqlValue(imgType);
                    values[IntConstants.Get(175956)] = StringResources.GetString(64606);
                    _subHashStr.Append(string.Concat(values));
                }
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(_subHashStr));
            }

            _subHashStr = new StringBuilder();
            _subHashStr.Append(StringResources.GetString(881889));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(_subHashStr));

            _subHashStr = new StringBuilder();
            _subHashStr.Append(StringResources.GetString(879261));
            // This reads back from the working table, so it sees the rows copied above together
            // with the statement run just before.
            DataTable tableDamp = DtHelper.GetWebSQLHelper(DbName).Query(ObjectTextFormatter.Format(_subHashStr)).Tables[IntConstants.Get(175988)];
            List<Model.Belrator_UpimageModel> models = new List<Belrator_UpimageModel>();
            // A null or empty result skips the loop, and an empty list is returned.
            if (tableDamp != null && tableDamp.Rows.Count > IntConstants.Get(175992))
            {
                Model.Belrator_UpimageModel model = null;
                for (int q_wl = IntConstants.Get(176000); q_wl < tableDamp.Rows.Count; q_wl += IntConstants.Get(176024))
                {
                    var row = tableDamp.Rows[q_wl];
                    // Only rows whose flag column equals this constant become models. Other rows
                    // are read and skipped.
                    if (ObjectTextFormatter.Format(row[StringResources.GetString(878738)]) == StringResources.GetString(22588))
                    {
                        model = new Belrator_UpimageModel();
                        model.pvalue = ObjectTextFormatter.Format(row[StringResources.GetString(879362)]);
                        model.txtUrl = ObjectTextFormatter.Format(row[StringResources.GetString(878804)]) + StringResources.GetString(879373) + ObjectTextFormatter.Format(row[StringResources.GetString(878721)]);
                        model.babtitle = ObjectTextFormatter.Format(row[StringResources.GetString(878804)]);
                        // The detail lookup is keyed on the same column that feeds the model's
                        // second setter, and that key is escaped because it is concatenated into
                        // the WHERE text.
                        string _wheres_Detail = StringResources.GetString(879392) + EscapeSqlValue(ObjectTextFormatter.Format(row[StringResources.GetString(878721)])) + StringResources.GetString(879497);
                        DataTable detailTable = DtHelper.GetWebSQLHelper(DbName).Query(_wheres_Detail).Tables[IntConstants.Get(176004)];
                        List<Model.Belrator_UpimageDetaModel> details = new List<Belrator_UpimageDetaModel>();
                        Model.Belrator_UpimageDetaModel detail = null;
                        // A model whose detail query returns null or no rows is still added, with
                        // an empty details list.
                        if (detailTable != null && detailTable.Rows.Count > IntConstants.Get(176008))
                        {
                            for (int k = IntConstants.Get(176016); k < detailTable.Rows.Count; k += IntConstants.Get(176020))
                            {
                                var detailRow = detailTable.Rows[k];
                                detail = new Belrator_UpimageDetaModel();
                                detail.BType = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878701)]);
                                detail.BaSTypeid = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878753)]);
                                detail.baFilePath = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878770)]);
                                detail.baTitle = ObjectTextFormatter.Format(detailRow[StringResources.GetString(692554)]);
                                detail.baDesc = ObjectTextFormatter.Format(detailRow[StringResources.GetString(878789)]);
                                model.viewId = ObjectTextFormatter.Format(row[StringResources.GetString(878721)]);
                                // Every detail carries the caller's imgType and pagetype, whatever
                                // its stored row holds.
                                detail.publicId = imgType;
                                detail.pagetype = pagetype;
                                details.Add(detail);
                            }
                        }
                        // A fresh list is attached per model, so details never leak between
                        // models.
                        model.AMYDpLogPrintList = details;
                        models.Add(model);
                    }
                }
            }

            _subHashStr = new StringBuilder();
            // This is the same statement text as the conditional one run at the start. It runs
            // here on every call that reaches this point, after all reads from the working table
            // are done.
            _subHashStr.Append(StringResources.GetString(877827));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(_subHashStr));
            return models;
        }

#if false // repeat of ElvaRex_3.DispatchRate.cs (EscapeSqlValue): the copy there is built
        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // This doubles single quotes for use inside a SQL string literal, and null passes
            // through as null. For example, a'b becomes a''b, and a value without quotes comes
            // back unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
