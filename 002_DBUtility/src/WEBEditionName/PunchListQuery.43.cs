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
        /// Loads the images of imgType for the period chosen by dateType from the database named by
        /// DbName, stages the source rows, then builds one model per qualifying listed row. Returns
        /// an empty list, never null, when nothing qualifies.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string _day = "";

            // Only the one matching dateType value takes the first period fragment; any other
            // value, including null, falls through to the second.
            if (StringEqualityChecker.Matches(dateType, StringResources.GetString(876494)))
            {
                _day = StringResources.GetString(876505);
            }
            else
            {
                _day = StringResources.GetString(876580);
            }

            string[] param = StringArrayFactory.CreateArray(IntConstants.Get(245300));
            param[IntConstants.Get(245304)] = StringResources.GetString(879528);
            param[IntConstants.Get(245308)] = _day;
            param[IntConstants.Get(245312)] = StringResources.GetString(880903);
            // Single quotes are doubled because the value is spliced into query text; null becomes
            // an empty string.
            param[IntConstants.Get(245316)] = (imgType ?? string.Empty).Replace("'", "''");
            param[IntConstants.Get(245320)] = StringResources.GetString(881565);

            string json = SelfHolder034.Build(param);

            DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), json)), IntConstants.Get(245324));

            StringBuilder sbLayer = SingletonHolder1144.Create();
            string upFileDBName = StringResources.GetString(28622);
            string tableName = StringResources.GetString(877693);
            // The lookup result replaces the initial value, and only it decides whether the
            // statement below runs.
            upFileDBName = Sentinel0603.Invoke(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), tableName, IntConstants.Get(245328));

            // This is the same statement the method runs at the end. Running it here first, and
            // only when the lookup matches, clears whatever an earlier call left behind before the
            // staging table is built.
            if (StringEqualityChecker.Matches(upFileDBName, StringResources.GetString(22588)))
            {
                sbLayer = SingletonHolder1144.Create();
                SentinelHolder109.Append(sbLayer, StringResources.GetString(877827));
                InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sbLayer));
            }

            // The staging table statement is assembled from fixed fragments in this order;
            // reordering them changes the statement text.
            sbLayer = SingletonHolder1144.Create();
            SentinelHolder109.Append(sbLayer, StringResources.GetString(877896));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(692861));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(877971));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(878022));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(878071));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(878128));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(878183));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(754923));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(878240));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(878291));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(878346));
            SentinelHolder109.Append(sbLayer, StringResources.GetString(878401));
            InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sbLayer));

            sbLayer = SingletonHolder1144.Create();
            // Inserts are built and executed only when the source table has rows, so an empty
            // builder is never sent.
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(245344))
            {
                // Each source row appends one insert; all of them go to the database together in
                // the single Execute call after the loop.
                for (int _rint = IntConstants.Get(245348); _rint < QuiverToken.CountRows(SingletonHolder130.Count2(dt)); _rint += IntConstants.Get(245440))
                {
                    var sourceRow = InstanceHolder20.Scale(SingletonHolder130.Count2(dt), _rint);
                    string separator = StringResources.GetString(64599);

                    SentinelHolder109.Append(sbLayer, StringResources.GetString(878454));
                    string[] values = StringArrayFactory.CreateArray(IntConstants.Get(245352));
                    values[IntConstants.Get(245356)] = StringResources.GetString(878678);
                    // Every column value has its quotes doubled, and a null value becomes an empty
                    // string, because the values are joined straight into the insert text.
                    values[IntConstants.Get(245360)] = (InstanceHolder0247.Format(Sentinel0053.Round(sourceRow, StringResources.GetString(878701))) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245364)] = separator;
                    values[IntConstants.Get(245368)] = (InstanceHolder0247.Format(Sentinel0053.Round(sourceRow, StringResources.GetString(878712))) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245372)] = separator;
                    values[IntConstants.Get(245376)] = (InstanceHolder0247.Format(Sentinel0053.Round(sourceRow, StringResources.GetString(878721))) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245380)] = separator;
                    values[IntConstants.Get(245384)] = (InstanceHolder0247.Format(Sentinel0053.Round(sourceRow, StringResources.GetString(878738))) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245388)] = separator;
                    values[IntConstants.Get(245392)] = (InstanceHolder0247.Format(Sentinel0053.Round(sourceRow, StringResources.GetString(878753))) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245396)] = separator;
                    values[IntConstants.Get(245400)] = (InstanceHolder0247.Format(Sentinel0053.Round(sourceRow, StringResources.GetString(878770))) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245404)] = separator;
                    values[IntConstants.Get(245408)] = (InstanceHolder0247.Format(Sentinel0053.Round(sourceRow, StringResources.GetString(692554))) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245412)] = separator;
                    values[IntConstants.Get(245416)] = (InstanceHolder0247.Format(Sentinel0053.Round(sourceRow, StringResources.GetString(878789))) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245420)] = separator;
                    values[IntConstants.Get(245424)] = (InstanceHolder0247.Format(Sentinel0053.Round(sourceRow, StringResources.GetString(878753))) ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245428)] = separator;
                    // Every staged row carries the requested image type.
                    values[IntConstants.Get(245432)] = (imgType ?? string.Empty).Replace("'", "''");
                    values[IntConstants.Get(245436)] = StringResources.GetString(64606);
                    SentinelHolder109.Append(sbLayer, SelfHolder034.Build(values));
                }
                InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sbLayer));
            }

            sbLayer = SingletonHolder1144.Create();
            // This runs only after every insert has executed, so it works on the fully staged set.
            SentinelHolder109.Append(sbLayer, StringResources.GetString(881889));
            SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sbLayer));

            sbLayer = SingletonHolder1144.Create();
            SentinelHolder109.Append(sbLayer, StringResources.GetString(879261));
            // The image list is read only after staging is complete.
            DataTable dtList = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sbLayer))), IntConstants.Get(245468));

            List<Belrator_UpimageModel> modelList = SingletonHolder32.Create();
            // A null table or a table with no rows skips the loop and leaves modelList empty.
            if ((dtList == null ? IntConstants.Get(245476) : (QuiverToken.CountRows(SingletonHolder130.Count2(dtList)) > IntConstants.Get(245472) ? 1 : 0)) != 0)
            {
                Belrator_UpimageModel QueryModel = UpimageModelHolder.Upimage;

                for (int i = IntConstants.Get(245480); i < QuiverToken.CountRows(SingletonHolder130.Count2(dtList)); i += IntConstants.Get(245504))
                {
                    var listRow = InstanceHolder20.Scale(SingletonHolder130.Count2(dtList), i);

                    // Only rows whose column equals this fixed value become models; all other rows
                    // are skipped.
                    if (SingletonHolder0595.AreEqual(InstanceHolder0247.Format(Sentinel0053.Round(listRow, StringResources.GetString(878738))), StringResources.GetString(22588)))
                    {
                        QueryModel = ImageModelFactory.Create();
                        SharedHolder025.Invoke(QueryModel, InstanceHolder0247.Format(Sentinel0053.Round(listRow, StringResources.GetString(879362))));
                        // The display value is two columns joined by a fixed separator.
                        Sentinel134.Invoke(QueryModel, SingletonHolder0835.Format(InstanceHolder0247.Format(Sentinel0053.Round(listRow, StringResources.GetString(878804))), StringResources.GetString(879373), InstanceHolder0247.Format(Sentinel0053.Round(listRow, StringResources.GetString(878721)))));
                        SentinelHolder58.Invoke(QueryModel, InstanceHolder0247.Format(Sentinel0053.Round(listRow, StringResources.GetString(878804))));

                        // One detail query runs per qualifying image, so the query count grows
                        // with the list size. The key has its quotes doubled before it is spliced
                        // in.
                        string detailSql = SingletonHolder0835.Format(StringResources.GetString(879392), (InstanceHolder0247.Format(Sentinel0053.Round(listRow, StringResources.GetString(878721))) ?? string.Empty).Replace("'", "''"), StringResources.GetString(879497));
                        DataTable dtDetail = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), detailSql)), IntConstants.Get(245484));

                        List<Belrator_UpimageDetaModel> tempList = Mosaic.Create();
                        Belrator_UpimageDetaModel czModel = UpimageDetailHolder.Detail;
                        // An image with no detail rows is still added, with an empty detail list.
                        if ((dtDetail == null ? IntConstants.Get(245492) : (QuiverToken.CountRows(SingletonHolder130.Count2(dtDetail)) > IntConstants.Get(245488) ? 1 : 0)) != 0)
                        {
                            for (int j = IntConstants.Get(245496); j < QuiverToken.CountRows(SingletonHolder130.Count2(dtDetail)); j += IntConstants.Get(245500))
                            {
                                var detailRow = InstanceHolder20.Scale(SingletonHolder130.Count2(dtDetail), j);

                                czModel = SingletonHolder59.Create();
                                SingletonHolder0762.Invoke(czModel, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878701))));
                                SingletonHolder015.Invoke(czModel, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878753))));
                                SharedHolder90.Invoke(czModel, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878770))));
                                Sentinel1434.Invoke(czModel, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(692554))));
                                Sentinel1042.Invoke(czModel, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878789))));
                                SelfHolder014.Invoke(QueryModel, InstanceHolder0247.Format(Sentinel0053.Round(listRow, StringResources.GetString(878721))));
                                // Each detail takes the caller's imgType and pagetype rather than
                                // values from the row.
                                DateSetter.Invoke(czModel, imgType);
                                SingletonHolder0843.Invoke(czModel, pagetype);

                                InstanceHolder0912.Invoke(tempList, czModel);
                            }
                        }
                        // The details are attached before the model goes into the result list.
                        Sentinel109.Invoke(QueryModel, tempList);
                        SingletonHolder1104.Invoke(modelList, QueryModel);
                    }
                }
            }

            sbLayer = SingletonHolder1144.Create();
            // The statement that ran conditionally at the start now runs unconditionally, so
            // staged data does not outlive this call.
            SentinelHolder109.Append(sbLayer, StringResources.GetString(877827));
            SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sbLayer));

            return modelList;
        }
    }
}
