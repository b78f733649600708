using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            string ondutyonoff = "";
            if (StringEqualityChecker.Matches(dateType, StringResources.GetString(876494)))
            {
                ondutyonoff = StringResources.GetString(876505);
            }
            else
            {
                ondutyonoff = StringResources.GetString(876580);
            }

            string[] _ondutyname = StringArrayFactory.CreateArray(IntConstants.Get(71712));

            _ondutyname[IntConstants.Get(71716)] = StringResources.GetString(879528);
            _ondutyname[IntConstants.Get(71720)] = ondutyonoff;
            _ondutyname[IntConstants.Get(71724)] = StringResources.GetString(879684);
            _ondutyname[IntConstants.Get(71728)] = EscapeSqlLiteral(eTypeid);
            _ondutyname[IntConstants.Get(71732)] = StringResources.GetString(880336);

            string appcolumn = SelfHolder034.Build(_ondutyname);
            DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), appcolumn)), IntConstants.Get(71736));

            StringBuilder strWhere = SingletonHolder1144.Create();
            string sqlD = StringResources.GetString(877693);
            string result = Sentinel0603.QueryValue(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), sqlD, IntConstants.Get(71740));

            if (StringEqualityChecker.Matches(result, StringResources.GetString(22588)))
            {
                strWhere = SingletonHolder1144.Create();
                SentinelHolder109.Append(strWhere, StringResources.GetString(877827));
                InstanceHolder0437.GetCount(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strWhere));
            }

            strWhere = SingletonHolder1144.Create();
            SentinelHolder109.Append(strWhere, StringResources.GetString(877896));
            SentinelHolder109.Append(strWhere, StringResources.GetString(692861));
            SentinelHolder109.Append(strWhere, StringResources.GetString(877971));
            SentinelHolder109.Append(strWhere, StringResources.GetString(878022));
            SentinelHolder109.Append(strWhere, StringResources.GetString(878071));
            SentinelHolder109.Append(strWhere, StringResources.GetString(878128));
            SentinelHolder109.Append(strWhere, StringResources.GetString(878183));
            SentinelHolder109.Append(strWhere, StringResources.GetString(754923));
            SentinelHolder109.Append(strWhere, StringResources.GetString(878240));
            SentinelHolder109.Append(strWhere, StringResources.GetString(878291));
            SentinelHolder109.Append(strWhere, StringResources.GetString(878346));
            SentinelHolder109.Append(strWhere, StringResources.GetString(878401));

            InstanceHolder0437.GetCount(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strWhere));

            strWhere = SingletonHolder1144.Create();
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(71756))
            {
                for (int salf = IntConstants.Get(71760); salf < QuiverToken.CountRows(SingletonHolder130.Count2(dt)); salf += IntConstants.Get(71852))
                {
                    SentinelHolder109.Append(strWhere, StringResources.GetString(878454));
                    string[] rowValues = StringArrayFactory.CreateArray(IntConstants.Get(71764));
                    rowValues[IntConstants.Get(71768)] = StringResources.GetString(878678);
                    rowValues[IntConstants.Get(71772)] = EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), salf), StringResources.GetString(878701))));
                    rowValues[IntConstants.Get(71776)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71780)] = EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), salf), StringResources.GetString(878712))));
                    rowValues[IntConstants.Get(71784)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71788)] = EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), salf), StringResources.GetString(878721))));
                    rowValues[IntConstants.Get(71792)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71796)] = EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), salf), StringResources.GetString(878738))));
                    rowValues[IntConstants.Get(71800)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71804)] = EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), salf), StringResources.GetString(878753))));
                    rowValues[IntConstants.Get(71808)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71812)] = EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), salf), StringResources.GetString(878770))));
                    rowValues[IntConstants.Get(71816)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71820)] = EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), salf), StringResources.GetString(692554))));
                    rowValues[IntConstants.Get(71824)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71828)] = EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), salf), StringResources.GetString(878789))));
                    rowValues[IntConstants.Get(71832)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71836)] = EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), salf), StringResources.GetString(878770))));
                    rowValues[IntConstants.Get(71840)] = StringResources.GetString(64599);
                    rowValues[IntConstants.Get(71844)] = EscapeSqlLiteral(eTypeid);
                    rowValues[IntConstants.Get(71848)] = StringResources.GetString(64606);
                    SentinelHolder109.Append(strWhere, SelfHolder034.Build(rowValues));
                }
                SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strWhere));
            }

            strWhere = SingletonHolder1144.Create();
            SentinelHolder109.Append(strWhere, StringResources.GetString(880459));
            SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strWhere));

            strWhere = SingletonHolder1144.Create();
            SentinelHolder109.Append(strWhere, StringResources.GetString(879261));
            DataTable dtOrder1 = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strWhere))), IntConstants.Get(71880));

            List<Belrator_UpimageModel> listorder = SingletonHolder32.CreateList();
            if ((dtOrder1 == null ? IntConstants.Get(71888) : (QuiverToken.CountRows(SingletonHolder130.Count2(dtOrder1)) > IntConstants.Get(71884) ? 1 : 0)) != 0)
            {
                for (int xs = IntConstants.Get(71892); xs < QuiverToken.CountRows(SingletonHolder130.Count2(dtOrder1)); xs += IntConstants.Get(71916))
                {
                    if (SingletonHolder0595.AreEqual(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtOrder1), xs), StringResources.GetString(878738))), StringResources.GetString(22588)))
                    {
                        Belrator_UpimageModel modl = ImageModelFactory.Create();
                        SharedHolder025.Set(modl, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtOrder1), xs), StringResources.GetString(879362))));
                        Sentinel134.Set(modl, SingletonHolder0835.Format(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtOrder1), xs), StringResources.GetString(878804))), StringResources.GetString(879373), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtOrder1), xs), StringResources.GetString(878721)))));
                        SentinelHolder58.Set(modl, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtOrder1), xs), StringResources.GetString(878804))));
                        string appcolumn1 = SingletonHolder0835.Format(StringResources.GetString(879392), EscapeSqlLiteral(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtOrder1), xs), StringResources.GetString(878721)))), StringResources.GetString(879497));
                        DataTable dt11 = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), appcolumn1)), IntConstants.Get(71896));
                        List<Belrator_UpimageDetaModel> list = Mosaic.CreateList();
                        if ((dt11 == null ? IntConstants.Get(71904) : (QuiverToken.CountRows(SingletonHolder130.Count2(dt11)) > IntConstants.Get(71900) ? 1 : 0)) != 0)
                        {
                            for (int k = IntConstants.Get(71908); k < QuiverToken.CountRows(SingletonHolder130.Count2(dt11)); k += IntConstants.Get(71912))
                            {
                                Belrator_UpimageDetaModel clist = SingletonHolder59.Create();
                                SingletonHolder0762.Set(clist, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt11), k), StringResources.GetString(878701))));
                                SingletonHolder015.Set(clist, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt11), k), StringResources.GetString(878753))));
                                SharedHolder90.Set(clist, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt11), k), StringResources.GetString(878770))));
                                Sentinel1434.Set(clist, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt11), k), StringResources.GetString(692554))));
                                Sentinel1042.Set(clist, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt11), k), StringResources.GetString(878789))));
                                SelfHolder014.Set(modl, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtOrder1), xs), StringResources.GetString(878721))));
                                DateSetter.Set(clist, eTypeid);
                                SingletonHolder0843.Set(clist, pagetype);
                                InstanceHolder0912.Add(list, clist);
                            }
                        }
                        Sentinel109.Set(modl, list);
                        SingletonHolder1104.Add(listorder, modl);
                    }
                }
            }

            strWhere = SingletonHolder1144.Create();
            SentinelHolder109.Append(strWhere, StringResources.GetString(877827));
            SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(strWhere));

            return listorder;
        }
    }
}
