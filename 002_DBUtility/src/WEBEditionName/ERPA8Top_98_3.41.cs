using Holders;
using Model;
using System.Collections.Generic;
using System.Data;
using System.Text;


namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string pagetypeNew = "";
            if (StringEqualityChecker.Matches(dateType, StringResources.GetString(876494)))
            {
                pagetypeNew = StringResources.GetString(876505);
            }
            else
            {
                pagetypeNew = StringResources.GetString(876580);
            }
            string[] neweshu = StringArrayFactory.CreateArray(IntConstants.Get(71932));
            neweshu[IntConstants.Get(71936)] = StringResources.GetString(879528);
            neweshu[IntConstants.Get(71940)] = pagetypeNew;
            neweshu[IntConstants.Get(71944)] = StringResources.GetString(880903);
            neweshu[IntConstants.Get(71948)] = EscapeSqlLiteral(imgType);
            neweshu[IntConstants.Get(71952)] = StringResources.GetString(881565);
            string eshu = SelfHolder034.Build(neweshu);
            DataTable dt_auth = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), eshu)), IntConstants.Get(71956));

            StringBuilder strSql = SingletonHolder1144.Create();

            string num = StringResources.GetString(28622);
            string numGLDH = StringResources.GetString(877693);
            num = Sentinel0603.GetValue(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), numGLDH, IntConstants.Get(71960));
            if (StringEqualityChecker.Matches(num, StringResources.GetString(22588)))
            {
                strSql = SingletonHolder1144.Create();
                SentinelHolder109.Append(strSql, StringResources.GetString(877827));
                InstanceHolder0437.ExecuteSql(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strSql));
            }

            strSql = SingletonHolder1144.Create();
            SentinelHolder109.Append(strSql, StringResources.GetString(877896));
            SentinelHolder109.Append(strSql, StringResources.GetString(692861));
            SentinelHolder109.Append(strSql, StringResources.GetString(877971));
            SentinelHolder109.Append(strSql, StringResources.GetString(878022));
            SentinelHolder109.Append(strSql, StringResources.GetString(878071));
            SentinelHolder109.Append(strSql, StringResources.GetString(878128));
            SentinelHolder109.Append(strSql, StringResources.GetString(878183));
            SentinelHolder109.Append(strSql, StringResources.GetString(754923));
            SentinelHolder109.Append(strSql, StringResources.GetString(878240));
            SentinelHolder109.Append(strSql, StringResources.GetString(878291));
            SentinelHolder109.Append(strSql, StringResources.GetString(878346));
            SentinelHolder109.Append(strSql, StringResources.GetString(878401));
            InstanceHolder0437.ExecuteSql(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strSql));

            strSql = SingletonHolder1144.Create();
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt_auth)) > IntConstants.Get(71976))
            {
                for (int i = IntConstants.Get(71980); i < QuiverToken.CountRows(SingletonHolder130.Count2(dt_auth)); i += IntConstants.Get(72072))
                {
                    var authRow = InstanceHolder20.Scale(SingletonHolder130.Count2(dt_auth), i);
                    SentinelHolder109.Append(strSql, StringResources.GetString(878454));
                    string[] values = StringArrayFactory.CreateArray(IntConstants.Get(71984));
                    values[IntConstants.Get(71988)] = StringResources.GetString(878678);
                    values[IntConstants.Get(71992)] = InstanceHolder0247.Format(Sentinel0053.Round(authRow, StringResources.GetString(878701)));
                    values[IntConstants.Get(71996)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72000)] = InstanceHolder0247.Format(Sentinel0053.Round(authRow, StringResources.GetString(878712)));
                    values[IntConstants.Get(72004)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72008)] = InstanceHolder0247.Format(Sentinel0053.Round(authRow, StringResources.GetString(878721)));
                    values[IntConstants.Get(72012)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72016)] = InstanceHolder0247.Format(Sentinel0053.Round(authRow, StringResources.GetString(878738)));
                    values[IntConstants.Get(72020)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72024)] = InstanceHolder0247.Format(Sentinel0053.Round(authRow, StringResources.GetString(878753)));
                    values[IntConstants.Get(72028)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72032)] = InstanceHolder0247.Format(Sentinel0053.Round(authRow, StringResources.GetString(878770)));
                    values[IntConstants.Get(72036)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72040)] = InstanceHolder0247.Format(Sentinel0053.Round(authRow, StringResources.GetString(692554)));
                    values[IntConstants.Get(72044)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72048)] = InstanceHolder0247.Format(Sentinel0053.Round(authRow, StringResources.GetString(878789)));
                    values[IntConstants.Get(72052)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72056)] = InstanceHolder0247.Format(Sentinel0053.Round(authRow, StringResources.GetString(878753)));
                    values[IntConstants.Get(72060)] = StringResources.GetString(64599);
                    values[IntConstants.Get(72064)] = EscapeSqlLiteral(imgType);
                    values[IntConstants.Get(72068)] = StringResources.GetString(64606);
                    SentinelHolder109.Append(strSql, SelfHolder034.Build(values));
                }
                InstanceHolder0437.ExecuteSql(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strSql));
            }

            strSql = SingletonHolder1144.Create();
            SentinelHolder109.Append(strSql, StringResources.GetString(881889));
            SingletonHolder1033.ExecuteSql(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strSql));

            strSql = SingletonHolder1144.Create();
            SentinelHolder109.Append(strSql, StringResources.GetString(879261));
            DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strSql))), IntConstants.Get(72100));

            List<Belrator_UpimageModel> _dr_array = SingletonHolder32.Create();
            if (dt != null && QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(72104))
            {
                Belrator_UpimageModel model = UpimageModelHolder.Upimage;
                for (int i = IntConstants.Get(72112); i < QuiverToken.CountRows(SingletonHolder130.Count2(dt)); i += IntConstants.Get(72136))
                {
                    var row = InstanceHolder20.Scale(SingletonHolder130.Count2(dt), i);
                    if (SingletonHolder0595.AreEqual(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878738))), StringResources.GetString(22588)))
                    {
                        model = ImageModelFactory.Create();
                        SharedHolder025.Set(model, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(879362))));
                        Sentinel134.Set(model, SingletonHolder0835.Format(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878804))), StringResources.GetString(879373), InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878721)))));
                        SentinelHolder58.Set(model, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878804))));
                        string detailSql = SingletonHolder0835.Format(StringResources.GetString(879392), EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878721)))), StringResources.GetString(879497));
                        DataTable dtDetail = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), detailSql)), IntConstants.Get(72116));
                        List<Belrator_UpimageDetaModel> details = Mosaic.Create();
                        Belrator_UpimageDetaModel detail = UpimageDetailHolder.Detail;
                        if (dtDetail != null && QuiverToken.CountRows(SingletonHolder130.Count2(dtDetail)) > IntConstants.Get(72120))
                        {
                            for (int k = IntConstants.Get(72128); k < QuiverToken.CountRows(SingletonHolder130.Count2(dtDetail)); k += IntConstants.Get(72132))
                            {
                                var detailRow = InstanceHolder20.Scale(SingletonHolder130.Count2(dtDetail), k);
                                detail = SingletonHolder59.Create();
                                SingletonHolder0762.Set(detail, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878701))));
                                SingletonHolder015.Set(detail, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878753))));
                                SharedHolder90.Set(detail, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878770))));
                                Sentinel1434.Set(detail, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(692554))));
                                Sentinel1042.Set(detail, InstanceHolder0247.Format(Sentinel0053.Round(detailRow, StringResources.GetString(878789))));
                                SelfHolder014.Set(model, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878721))));
                                DateSetter.Set(detail, imgType);
                                SingletonHolder0843.Set(detail, pagetype);
                                InstanceHolder0912.Add(details, detail);
                            }
                        }
                        Sentinel109.Set(model, details);
                        SingletonHolder1104.Add(_dr_array, model);
                    }
                }
            }

            strSql = SingletonHolder1144.Create();
            SentinelHolder109.Append(strSql, StringResources.GetString(877827));
            SingletonHolder1033.ExecuteSql(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strSql));
            return _dr_array;
        }
    }
}
