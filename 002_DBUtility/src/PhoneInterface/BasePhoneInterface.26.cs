using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using DBUtility;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        public void SubmitMoneyBill(SubmitMoneyBillModel smbm, ref string Success, ref string MsgType, ref string Detail)
        {
            if (Sentinel0982.Invoke(VesperMarker.Serialize(InstanceHolder1066.Create(), SlotHolder003.Invoke(smbm)), SingletonHolder0835.Format(StringResources.GetString(5651175), EscapeSqlValue(SharedHolder091.Invoke(smbm)), StringResources.GetString(18361))))
            {
                Success = StringResources.GetString(22585);
                MsgType = StringResources.GetString(28622);
                Detail = StringResources.GetString(5651280);
                return;
            }
            try
            {
                string picturePath = "";
                string querySql = string.Empty;

                string[] sArray = StringArrayFactory.CreateArray(IntConstants.Get(274820));
                sArray[IntConstants.Get(274824)] = "";
                sArray[IntConstants.Get(274828)] = "";

                DataTable dt = InstanceHolder034.Create();
                querySql = SingletonHolder0835.Format(StringResources.GetString(5651305), EscapeSqlValue(ProtectedSelfHolder050.Invoke(smbm)), StringResources.GetString(18361));
                dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), SlotHolder003.Invoke(smbm)), querySql)), IntConstants.Get(274832));
                if (QuiverToken.Invoke(SingletonHolder130.Count2(dt)) > IntConstants.Get(274836))
                {
                    sArray[IntConstants.Get(274840)] = InstanceHolder0247.Format(SelfInstanceHolder057.Invoke(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(274844)), IntConstants.Get(274848)));
                    sArray[IntConstants.Get(274852)] = InstanceHolder0247.Format(SelfInstanceHolder057.Invoke(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(274856)), IntConstants.Get(274860)));
                }

                PublicClassInfo cls = SlotHolder083.Invoke();
                StringBuilder c_sb = Sentinel1023.Invoke(StringResources.GetString(5651455));

                string[] billValues = StringArrayFactory.CreateArray(IntConstants.Get(274864));
                billValues[IntConstants.Get(274868)] = StringResources.GetString(5651881);
                billValues[IntConstants.Get(274872)] = EscapeSqlValue(SharedHolder091.Invoke(smbm));
                billValues[IntConstants.Get(274876)] = StringResources.GetString(64599);
                billValues[IntConstants.Get(274880)] = EscapeSqlValue(SharedHolder002.Invoke(smbm));
                billValues[IntConstants.Get(274884)] = StringResources.GetString(64599);
                billValues[IntConstants.Get(274888)] = EscapeSqlValue(BillTypeReader.Invoke(smbm));
                billValues[IntConstants.Get(274892)] = StringResources.GetString(5651898);
                billValues[IntConstants.Get(274896)] = EscapeSqlValue(SharedHolder18.Invoke(smbm));
                billValues[IntConstants.Get(274900)] = StringResources.GetString(64599);
                billValues[IntConstants.Get(274904)] = EscapeSqlValue(ProtectedSelfHolder050.Invoke(smbm));
                billValues[IntConstants.Get(274908)] = StringResources.GetString(64599);
                billValues[IntConstants.Get(274912)] = EscapeSqlValue(Docket.Invoke(smbm));
                billValues[IntConstants.Get(274916)] = StringResources.GetString(18361);
                InstanceHolder1064.Invoke(c_sb, SelfHolder034.Build(billValues));

                string[] statusValues = StringArrayFactory.CreateArray(IntConstants.Get(274920));
                statusValues[IntConstants.Get(274924)] = StringResources.GetString(5651975);
                statusValues[IntConstants.Get(274928)] = EscapeSqlValue(Sentinel44.Invoke(smbm));
                statusValues[IntConstants.Get(274932)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274936)] = EscapeSqlValue(InstanceHolder0183.Invoke(smbm));
                statusValues[IntConstants.Get(274940)] = StringResources.GetString(5651992);
                statusValues[IntConstants.Get(274944)] = EscapeSqlValue(InstanceHolder0484.Invoke(smbm));
                statusValues[IntConstants.Get(274948)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274952)] = EscapeSqlValue(BillStatusReader.Invoke(smbm));
                statusValues[IntConstants.Get(274956)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274960)] = EscapeSqlValue(InstanceHolder91.Invoke(smbm));
                statusValues[IntConstants.Get(274964)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274968)] = EscapeSqlValue(InstanceHolder1425.Invoke(smbm));
                statusValues[IntConstants.Get(274972)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274976)] = sArray[IntConstants.Get(274980)];
                statusValues[IntConstants.Get(274984)] = StringResources.GetString(64599);
                statusValues[IntConstants.Get(274988)] = sArray[IntConstants.Get(274992)];
                statusValues[IntConstants.Get(274996)] = StringResources.GetString(222094);
                InstanceHolder1064.Invoke(c_sb, SelfHolder034.Build(statusValues));

                StringBuilder d_sb = SingletonHolder1144.Invoke();
                List<AuditUserList>.Enumerator audits = SlotHolder137.Invoke(InstanceHolder0593.Invoke(smbm));
                try
                {
                    while (InstanceHolder1108.Invoke(ref audits))
                    {
                        AuditUserList audit = SingletonHolder1476.Invoke(ref audits);
                        SentinelHolder109.Invoke(d_sb, StringResources.GetString(5652007));

                        string[] auditValues = StringArrayFactory.CreateArray(IntConstants.Get(275000));
                        auditValues[IntConstants.Get(275004)] = StringResources.GetString(5651881);
                        auditValues[IntConstants.Get(275008)] = EscapeSqlValue(SharedHolder091.Invoke(smbm));
                        auditValues[IntConstants.Get(275012)] = StringResources.GetString(64599);
                        auditValues[IntConstants.Get(275016)] = EscapeSqlValue(StaticHolder18.Invoke(audit));
                        auditValues[IntConstants.Get(275020)] = StringResources.GetString(64599);
                        auditValues[IntConstants.Get(275024)] = EscapeSqlValue(Holder132.Invoke(audit));
                        auditValues[IntConstants.Get(275028)] = StringResources.GetString(5652223);
                        InstanceHolder1064.Invoke(d_sb, SelfHolder034.Build(auditValues));
                    }
                }
                finally
                {
                    audits.Dispose();
                }

                StringBuilder pic_sb = SingletonHolder1144.Invoke();

                if (InstanceHolder0047.Invoke(Sentinel24.Invoke(smbm)) > IntConstants.Get(275032))
                {
                    for (int i = IntConstants.Get(275036); i < InstanceHolder0047.Invoke(Sentinel24.Invoke(smbm)); i += IntConstants.Get(275088))
                    {
                        int emptyFlag = Sentinel0052.IsNullOrEmpty(SingletonHolder0173.Invoke(Sentinel24.Invoke(smbm), i)) ? 1 : 0;
                        if (emptyFlag == IntConstants.Get(275040))
                        {
                            int pictureNo;
                            try
                            {
                                picturePath = InstanceHolder0247.Format(SharedHolder84.Invoke(InstanceHolder0592.Invoke(cls, SingletonHolder0173.Invoke(Sentinel24.Invoke(smbm), i), SingletonHolder0746.Join(Docket.Invoke(smbm), PineMarker.Invoke(ref i)), SlotHolder003.Invoke(smbm)), IntConstants.Get(275044)));
                                SentinelHolder109.Invoke(pic_sb, StringResources.GetString(5652244));

                                string[] pictureValues = StringArrayFactory.CreateArray(IntConstants.Get(275048));
                                pictureValues[IntConstants.Get(275052)] = StringResources.GetString(5651881);
                                pictureValues[IntConstants.Get(275056)] = EscapeSqlValue(SharedHolder091.Invoke(smbm));
                                pictureValues[IntConstants.Get(275060)] = StringResources.GetString(32659);
                                pictureNo = i + IntConstants.Get(275068);
                                pictureValues[IntConstants.Get(275064)] = PineMarker.Invoke(ref pictureNo);
                                pictureValues[IntConstants.Get(275072)] = StringResources.GetString(499710);
                                pictureValues[IntConstants.Get(275076)] = EscapeSqlValue(picturePath);
                                pictureValues[IntConstants.Get(275080)] = StringResources.GetString(5652410);
                                InstanceHolder1064.Invoke(pic_sb, SelfHolder034.Build(pictureValues));
                            }
                            catch (Exception ex)
                            {
                                Success = StringResources.GetString(22585);
                                MsgType = StringResources.GetString(134112);
                                pictureNo = i + IntConstants.Get(275084);
                                Detail = SingletonHolder0655.Replace(StringResources.GetString(5652421), PineMarker.Invoke(ref pictureNo), StringResources.GetString(5652432), ExceptionFormatter.Invoke(ex));
                                return;
                            }
                        }
                    }
                }

                SingletonHolder1033.Invoke(VesperMarker.Serialize(InstanceHolder1066.Create(), SlotHolder003.Invoke(smbm)), SingletonHolder0835.Format(InstanceHolder0247.Format(c_sb), InstanceHolder0247.Format(d_sb), InstanceHolder0247.Format(pic_sb)));
                Success = StringResources.GetString(22588);
                MsgType = "";
            }
            catch (Exception e)
            {
                Success = StringResources.GetString(22585);
                MsgType = StringResources.GetString(134107);
                Detail = ExceptionFormatter.Invoke(e);
            }
        }

#if false // repeat of EscapeSqlValue in BasePhoneInterface.41.cs
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
