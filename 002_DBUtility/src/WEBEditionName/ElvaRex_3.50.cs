using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Holders;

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
            if (StringEqualityChecker.Matches(dateType, StringResources.GetString(876494)))
            {
                datestr = StringResources.GetString(876505);
            }
            else
            {
                datestr = StringResources.GetString(876580);
            }
            string[] strarr = StringArrayFactory.CreateArray(IntConstants.Get(175820));
            strarr[IntConstants.Get(175824)] = StringResources.GetString(879528);
            strarr[IntConstants.Get(175828)] = datestr;
            strarr[IntConstants.Get(175832)] = StringResources.GetString(880903);
            // imgType is concatenated into SQL text rather than bound as a parameter, so its
            // single quotes are doubled first. Only imgType is escaped; the other four pieces are
            // fixed strings.
            strarr[IntConstants.Get(175836)] = EscapeSqlValue(imgType);
            strarr[IntConstants.Get(175840)] = StringResources.GetString(881565);
            string _wheres = SelfHolder034.Build(strarr);
            // This reads the matching source records before the working table is rebuilt, so dt
            // holds the selected range.
            DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), _wheres)), IntConstants.Get(175844));

            StringBuilder _subHashStr = SingletonHolder1144.Create();
            string res;
            string pstkey = StringResources.GetString(877693);
            // The reply is compared with the same constant that later marks rows for display. On a
            // match, the statement that is also run before returning is executed now, so each call
            // starts from the same state.
            res = Sentinel0603.Lookup(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), pstkey, IntConstants.Get(175848));
            if (StringEqualityChecker.Matches(res, StringResources.GetString(22588)))
            {
                _subHashStr = SingletonHolder1144.Create();
                SentinelHolder109.Append(_subHashStr, StringResources.GetString(877827));
                InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(_subHashStr));
            }

            // These pieces form one statement and are sent in a single Execute call. The text is
            // only valid once all twelve have been appended in this order.
            _subHashStr = SingletonHolder1144.Create();
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(877896));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(692861));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(877971));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(878022));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(878071));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(878128));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(878183));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(754923));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(878240));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(878291));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(878346));
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(878401));
            InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(_subHashStr));

            _subHashStr = SingletonHolder1144.Create();
            // With no source rows, no insert batch is built and nothing is executed for this step.
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(175864))
            {
                for (int i = IntConstants.Get(175868); i < QuiverToken.CountRows(SingletonHolder130.Count2(dt)); i += IntConstants.Get(175960))
                {
                    // Each row adds its own statement text to one buffer, and the whole batch runs
                    // once after the loop, not once per row.
                    SentinelHolder109.Append(_subHashStr, StringResources.GetString(878454));
                    var row = InstanceHolder20.Scale(SingletonHolder130.Count2(dt), i);
                    string[] values = StringArrayFactory.CreateArray(IntConstants.Get(175872));
                    values[IntConstants.Get(175876)] = StringResources.GetString(878678);
                    // Every row value is formatted to text and escaped, because it lands inside a
                    // quoted SQL literal. For example, O'Neil is written as O''Neil.
                    values[IntConstants.Get(175880)] = EscapeSqlValue(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878701))));
                    values[IntConstants.Get(175884)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175888)] = EscapeSqlValue(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878712))));
                    values[IntConstants.Get(175892)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175896)] = EscapeSqlValue(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878721))));
                    values[IntConstants.Get(175900)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175904)] = EscapeSqlValue(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878738))));
                    values[IntConstants.Get(175908)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175912)] = EscapeSqlValue(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878753))));
                    values[IntConstants.Get(175916)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175920)] = EscapeSqlValue(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878770))));
                    values[IntConstants.Get(175924)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175928)] = EscapeSqlValue(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(692554))));
                    values[IntConstants.Get(175932)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175936)] = EscapeSqlValue(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878789))));
                    values[IntConstants.Get(175940)] = StringResources.GetString(64599);
                    values[IntConstants.Get(175944)] = EscapeSqlValue(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878753))));
                    values[IntConstants.Get(175948)] = StringResources.GetString(64599);
                    // Each copied row is stamped with the requested imgType, not a value taken
                    // from the source row.
                    values[IntConstants.Get(175952)] = EscapeSqlValue(imgType);
                    values[IntConstants.Get(175956)] = StringResources.GetString(64606);
                    SentinelHolder109.Append(_subHashStr, SelfHolder034.Build(values));
                }
                InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(_subHashStr));
            }

            _subHashStr = SingletonHolder1144.Create();
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(881889));
            SingletonHolder1033.Run(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(_subHashStr));

            _subHashStr = SingletonHolder1144.Create();
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(879261));
            // This reads back from the working table, so it sees the rows copied above together
            // with the statement run just before.
            DataTable tableDamp = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(_subHashStr))), IntConstants.Get(175988));
            List<Model.Belrator_UpimageModel> models = SingletonHolder32.Create();
            // A null or empty result skips the loop, and an empty list is returned.
            if (tableDamp != null && QuiverToken.CountRows(SingletonHolder130.Count2(tableDamp)) > IntConstants.Get(175992))
            {
                Model.Belrator_UpimageModel model = UpimageModelHolder.Upimage;
                for (int q_wl = IntConstants.Get(176000); q_wl < QuiverToken.CountRows(SingletonHolder130.Count2(tableDamp)); q_wl += IntConstants.Get(176024))
                {
                    var row = InstanceHolder20.Scale(SingletonHolder130.Count2(tableDamp), q_wl);
                    // Only rows whose flag column equals this constant become models. Other rows
                    // are read and skipped.
                    if (SingletonHolder0595.AreEqual(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878738))), StringResources.GetString(22588)))
                    {
                        model = ImageModelFactory.Create();
                        SharedHolder025.Set(model, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(879362))));
                        Sentinel134.Set(model, SingletonHolder0835.Format(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878804))), StringResources.GetString(879373), InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878721)))));
                        SentinelHolder58.Set(model, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878804))));
                        // The detail lookup is keyed on the same column that feeds the model's
                        // second setter, and that key is escaped because it is concatenated into
                        // the WHERE text.
                        string _wheres_Detail = SingletonHolder0835.Format(StringResources.GetString(879392), EscapeSqlValue(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878721)))), StringResources.GetString(879497));
                        DataTable detailTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), _wheres_Detail)), IntConstants.Get(176004));
                        List<Model.Belrator_UpimageDetaModel> details = Mosaic.Create();
                        Model.Belrator_UpimageDetaModel detail = UpimageDetailHolder.Detail;
                        // A model whose detail query returns null or no rows is still added, with
                        // an empty details list.
                        if (detailTable != null && QuiverToken.CountRows(SingletonHolder130.Count2(detailTable)) > IntConstants.Get(176008))
                        {
                            for (int k = IntConstants.Get(176016); k < QuiverToken.CountRows(SingletonHolder130.Count2(detailTable)); k += IntConstants.Get(176020))
                            {
                                var detailRow = InstanceHolder20.Scale(SingletonHolder130.Count2(detailTable), k);
                                detail = SingletonHolder59.Create();
                                SingletonHolder0762.Set(detail, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878701))));
                                SingletonHolder015.Set(detail, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878753))));
                                SharedHolder90.Set(detail, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878770))));
                                Sentinel1434.Set(detail, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(692554))));
                                Sentinel1042.Set(detail, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878789))));
                                SelfHolder014.Set(model, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878721))));
                                // Every detail carries the caller's imgType and pagetype, whatever
                                // its stored row holds.
                                DateSetter.Set(detail, imgType);
                                SingletonHolder0843.Set(detail, pagetype);
                                InstanceHolder0912.Add(details, detail);
                            }
                        }
                        // A fresh list is attached per model, so details never leak between
                        // models.
                        Sentinel109.Set(model, details);
                        SingletonHolder1104.Add(models, model);
                    }
                }
            }

            _subHashStr = SingletonHolder1144.Create();
            // This is the same statement text as the conditional one run at the start. It runs
            // here on every call that reaches this point, after all reads from the working table
            // are done.
            SentinelHolder109.Append(_subHashStr, StringResources.GetString(877827));
            SingletonHolder1033.Run(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(_subHashStr));
            return models;
        }

#if false // repeat of ElvaRex_3.9.cs (EscapeSqlValue): the copy there is built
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
