using Holders;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            string text = "";
            if (StringEqualityChecker.Matches(dateType, StringResources.GetString(876494)))
            {
                text = StringResources.GetString(876505);
            }
            else
            {
                text = StringResources.GetString(876580);
            }
            string[] nosqlArr = StringArrayFactory.CreateArray(IntConstants.Get(176040));
            nosqlArr[IntConstants.Get(176044)] = StringResources.GetString(882333);
            nosqlArr[IntConstants.Get(176048)] = text;
            nosqlArr[IntConstants.Get(176052)] = StringResources.GetString(882487);
            nosqlArr[IntConstants.Get(176056)] = EscapeSql(Date);
            nosqlArr[IntConstants.Get(176060)] = StringResources.GetString(883243);
            string nosql = SelfHolder034.Build(nosqlArr);
            DataTable dataTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), nosql)), IntConstants.Get(176064));
            StringBuilder stringBuilder;
            string text3 = StringResources.GetString(877693);
            string text2 = Sentinel0603.QueryValue(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), text3, IntConstants.Get(176068));
            if (StringEqualityChecker.Matches(text2, StringResources.GetString(22588)))
            {
                stringBuilder = SingletonHolder1144.Create();
                SentinelHolder109.Append(stringBuilder, StringResources.GetString(877827));
                InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
            }
            stringBuilder = SingletonHolder1144.Create();
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(877896));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(692861));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(877971));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(878022));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(878071));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(878128));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(878183));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(754923));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(878240));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(878291));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(878346));
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(878401));
            InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
            stringBuilder = SingletonHolder1144.Create();
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dataTable)) > IntConstants.Get(176084))
            {
                for (int i = IntConstants.Get(176088); i < QuiverToken.CountRows(SingletonHolder130.Count2(dataTable)); i += IntConstants.Get(176180))
                {
                    SentinelHolder109.Append(stringBuilder, StringResources.GetString(878454));
                    StringBuilder stringBuilder2 = stringBuilder;
                    string[] array = StringArrayFactory.CreateArray(IntConstants.Get(176092));
                    array[IntConstants.Get(176096)] = StringResources.GetString(878678);
                    array[IntConstants.Get(176100)] = EscapeSql(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(878701))));
                    array[IntConstants.Get(176104)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176108)] = EscapeSql(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(878712))));
                    array[IntConstants.Get(176112)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176116)] = EscapeSql(Date);
                    array[IntConstants.Get(176120)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176124)] = EscapeSql(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(878721))));
                    array[IntConstants.Get(176128)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176132)] = EscapeSql(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(878738))));
                    array[IntConstants.Get(176136)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176140)] = EscapeSql(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(878753))));
                    array[IntConstants.Get(176144)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176148)] = EscapeSql(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(878770))));
                    array[IntConstants.Get(176152)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176156)] = EscapeSql(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(692554))));
                    array[IntConstants.Get(176160)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176164)] = EscapeSql(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(878721))));
                    array[IntConstants.Get(176168)] = StringResources.GetString(64599);
                    array[IntConstants.Get(176172)] = EscapeSql(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(878721))));
                    array[IntConstants.Get(176176)] = StringResources.GetString(64606);
                    SentinelHolder109.Append(stringBuilder2, SelfHolder034.Build(array));
                }
                SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
            }
            stringBuilder = SingletonHolder1144.Create();
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(883481));
            SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
            stringBuilder = SingletonHolder1144.Create();
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(879261));
            DataTable dataTable2 = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder))), IntConstants.Get(176208));
            List<Belrator_UpimageModel> Belrator_UpimageModels = SingletonHolder32.Create();
            if ((dataTable2 == null ? IntConstants.Get(176216) : (QuiverToken.CountRows(SingletonHolder130.Count2(dataTable2)) > IntConstants.Get(176212) ? 1 : 0)) != 0)
            {
                for (int k = IntConstants.Get(176220); k < QuiverToken.CountRows(SingletonHolder130.Count2(dataTable2)); k += IntConstants.Get(176244))
                {
                    if (SingletonHolder0595.AreEqual(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable2), k), StringResources.GetString(878738))), StringResources.GetString(22588)))
                    {
                        Belrator_UpimageModel belrator_UpimageModel = ImageModelFactory.Create();
                        SharedHolder025.Set(belrator_UpimageModel, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable2), k), StringResources.GetString(879362))));
                        Sentinel134.Set(belrator_UpimageModel, SingletonHolder0835.Format(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable2), k), StringResources.GetString(878804))), StringResources.GetString(879373), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable2), k), StringResources.GetString(878721)))));
                        SentinelHolder58.Set(belrator_UpimageModel, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable2), k), StringResources.GetString(878804))));
                        string nosql_str = SingletonHolder0835.Format(StringResources.GetString(879392), EscapeSql(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable2), k), StringResources.GetString(878721)))), StringResources.GetString(879497));
                        DataTable dataTable3 = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), nosql_str)), IntConstants.Get(176224));
                        List<Belrator_UpimageDetaModel> list = Mosaic.Create();
                        if ((dataTable3 == null ? IntConstants.Get(176232) : (QuiverToken.CountRows(SingletonHolder130.Count2(dataTable3)) > IntConstants.Get(176228) ? 1 : 0)) != 0)
                        {
                            for (int n = IntConstants.Get(176236); n < QuiverToken.CountRows(SingletonHolder130.Count2(dataTable3)); n += IntConstants.Get(176240))
                            {
                                Belrator_UpimageDetaModel belrator_UpimageDetaModel = SingletonHolder59.Create();
                                SingletonHolder0762.Set(belrator_UpimageDetaModel, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable3), n), StringResources.GetString(878701))));
                                SingletonHolder015.Set(belrator_UpimageDetaModel, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable3), n), StringResources.GetString(878753))));
                                SharedHolder90.Set(belrator_UpimageDetaModel, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable3), n), StringResources.GetString(878770))));
                                Sentinel1434.Set(belrator_UpimageDetaModel, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable3), n), StringResources.GetString(692554))));
                                Sentinel1042.Set(belrator_UpimageDetaModel, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable3), n), StringResources.GetString(878789))));
                                SelfHolder014.Set(belrator_UpimageModel, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable2), k), StringResources.GetString(878721))));
                                DateSetter.Set(belrator_UpimageDetaModel, Date);
                                SingletonHolder0843.Set(belrator_UpimageDetaModel, pagetype);
                                InstanceHolder0912.Add(list, belrator_UpimageDetaModel);
                            }
                        }
                        Sentinel109.Set(belrator_UpimageModel, list);
                        SingletonHolder1104.Add(Belrator_UpimageModels, belrator_UpimageModel);
                    }
                }
            }
            stringBuilder = SingletonHolder1144.Create();
            SentinelHolder109.Append(stringBuilder, StringResources.GetString(877827));
            SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
            return Belrator_UpimageModels;
        }
    }
}
