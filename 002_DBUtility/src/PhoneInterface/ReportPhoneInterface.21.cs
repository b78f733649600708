using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Holders;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public void SaveImage(PTypeRootObject UPback, string ptypeId)
        {
            DataTable dt = InstanceHolder034.Create();
            PublicClassInfo pCls = SlotHolder083.Create();
            string returnstr = "";
            try
            {
                for (int i = IntConstants.Get(285848); i < Yarrow.Count(SingletonHolder0286.GetSmallTypes(UPback)); i += IntConstants.Get(286032))
                {
                    if ((Sentinel0052.IsNullOrEmpty(Holder048.TrimText(InstanceHolder0247.Format(SingletonHolder1472.GetPath(SingletonHolder0643.GetItem(SingletonHolder0286.GetSmallTypes(UPback), i))))) ? 1 : 0) == IntConstants.Get(285852))
                    {
                        PublicClassInfo pCls1 = pCls;

                        string SPath = Holder048.TrimText(InstanceHolder0247.Format(SingletonHolder1472.GetPath(SingletonHolder0643.GetItem(SingletonHolder0286.GetSmallTypes(UPback), i))));
                        string fullName = InstanceHolder88.GetFullName(UPback);
                        int next = i + IntConstants.Get(285856);
                        List<object> pTAll = Holder130.ReturnElementValue(pCls1, SPath, SingletonHolder0746.Join(fullName, PineMarker.BoxValue(ref next)), StaticHolder57.GetKey(UPback));

                        string[] t1 = StringArrayFactory.CreateArray(IntConstants.Get(285860));
                        t1[IntConstants.Get(285864)] = StringResources.GetString(4724783);
                        t1[IntConstants.Get(285868)] = ptypeId;
                        t1[IntConstants.Get(285872)] = StringResources.GetString(4724884);
                        t1[IntConstants.Get(285876)] = InstanceHolder0247.Format(SelfHolder101.GetTitleName(SingletonHolder0643.GetItem(SingletonHolder0286.GetSmallTypes(UPback), i)));
                        t1[IntConstants.Get(285880)] = StringResources.GetString(30185);
                        returnstr = SelfHolder034.Build(t1);
                        dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetKey(UPback)), returnstr)), IntConstants.Get(285884));
                        if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(285888))
                        {
                            string[] t2 = StringArrayFactory.CreateArray(IntConstants.Get(285892));
                            t2[IntConstants.Get(285896)] = StringResources.GetString(4724919);
                            t2[IntConstants.Get(285900)] = ptypeId;
                            t2[IntConstants.Get(285904)] = StringResources.GetString(4725059);
                            t2[IntConstants.Get(285908)] = InstanceHolder0247.Format(SelfHolder101.GetTitleName(SingletonHolder0643.GetItem(SingletonHolder0286.GetSmallTypes(UPback), i)));
                            t2[IntConstants.Get(285912)] = StringResources.GetString(30185);
                            returnstr = SelfHolder034.Build(t2);
                        }
                        else
                        {
                            string prefix = StringResources.GetString(4725094);
                            string propName = ptypeId;
                            string title = InstanceHolder0247.Format(SelfHolder101.GetTitleName(SingletonHolder0643.GetItem(SingletonHolder0286.GetSmallTypes(UPback), i)));
                            DateTime dt1 = Clock.Now();
                            returnstr = Cornet.Build(prefix, propName, title, InstanceHolder12.Create(ref dt1));
                        }

                        CommandExecutor.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetKey(UPback)), returnstr, InstanceHolder0247.Format(SharedHolder84.GetAt(pTAll, IntConstants.Get(285916))));
                        try
                        {
                            string[] t3 = StringArrayFactory.CreateArray(IntConstants.Get(285920));
                            t3[IntConstants.Get(285924)] = StringResources.GetString(6165624);
                            t3[IntConstants.Get(285928)] = ptypeId;
                            t3[IntConstants.Get(285932)] = StringResources.GetString(6165733);
                            int titleIndex = IntConstants.Get(285936);
                            next = Sentinel138.Parse(Holder048.TrimText(InstanceHolder0247.Format(SelfHolder101.GetTitleName(SingletonHolder0643.GetItem(SingletonHolder0286.GetSmallTypes(UPback), i))))) - IntConstants.Get(285940);
                            t3[titleIndex] = PineMarker.BoxValue(ref next);
                            t3[IntConstants.Get(285944)] = StringResources.GetString(30185);
                            returnstr = SelfHolder034.Build(t3);
                            dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetKey(UPback)), returnstr)), IntConstants.Get(285948));
                            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(285952))
                            {
                                returnstr = SingletonHolder0835.Format(StringResources.GetString(6165770), Holder048.TrimText(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(285956)), StringResources.GetString(6165865)))), StringResources.GetString(28787));
                                SentinelHolder27.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetKey(UPback)), returnstr, ByteArrayCaster.ToBytes(SharedHolder84.GetAt(pTAll, IntConstants.Get(285960))));
                            }
                            else
                            {
                                returnstr = SingletonHolder80.Join(StringResources.GetString(6165890), ptypeId);
                                SentinelHolder27.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetKey(UPback)), returnstr, ByteArrayCaster.ToBytes(SharedHolder84.GetAt(pTAll, IntConstants.Get(285964))));
                                int sortId = IntConstants.Get(285968);
                                string maxQuery = StringResources.GetString(6165981);
                                DataTable maxTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetKey(UPback)), maxQuery)), IntConstants.Get(285972));
                                if (QuiverToken.CountRows(SingletonHolder130.Count2(maxTable)) > IntConstants.Get(285976))
                                {
                                    sortId = Sentinel138.Parse(InstanceHolder0247.Format(SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(maxTable), IntConstants.Get(285980)), IntConstants.Get(285984))));
                                }
                                else
                                {
                                    sortId += IntConstants.Get(285988);
                                }
                                string[] t4 = StringArrayFactory.CreateArray(IntConstants.Get(285992));
                                t4[IntConstants.Get(285996)] = StringResources.GetString(6166088);
                                t4[IntConstants.Get(286000)] = ptypeId;
                                t4[IntConstants.Get(286004)] = StringResources.GetString(64599);
                                int parentIndex = IntConstants.Get(286008);
                                next = Sentinel138.Parse(Holder048.TrimText(InstanceHolder0247.Format(SelfHolder101.GetTitleName(SingletonHolder0643.GetItem(SingletonHolder0286.GetSmallTypes(UPback), i))))) - IntConstants.Get(286012);
                                t4[parentIndex] = PineMarker.BoxValue(ref next);
                                t4[IntConstants.Get(286016)] = StringResources.GetString(64599);
                                t4[IntConstants.Get(286020)] = PineMarker.BoxValue(ref sortId);
                                t4[IntConstants.Get(286024)] = StringResources.GetString(64606);
                                returnstr = SelfHolder034.Build(t4);
                                SentinelHolder27.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetKey(UPback)), returnstr, ByteArrayCaster.ToBytes(SharedHolder84.GetAt(pTAll, IntConstants.Get(286028))));
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

    }
}
