using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml.Xsl;
using Model.JsonClass;
using System.Web;
using System.IO;
using DBUtility;
using Holders;

namespace DBUtility.PhoneInterface
{
    //通过抓取系统-工单发料单号提交备料
    public partial class SubMitPickCompletionDAL
    {
        public bool FileEnclosureGM(string type, object Model)
        {
            SubmitPickBillDataByGraspGM DataPickModel = null;
            SubmitCompletionBillDataByGraspGM DataCompletionModel = null;

            string FSBL = "";
            string strfilename = "";
            string strAFfilenameList = "";
            string AFFileName = "";
            string AFFileGUID = "";
            string AFFileShowName = "";
            bool saved = true;

            List<string> List = SingletonHolder0592.Create();

            if (StringEqualityChecker.Matches(type, StringResources.GetString(9113427)))  //领料申请提交备料
            {
                DataPickModel = (SubmitPickBillDataByGraspGM)(dynamic)Model;
                if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0612.Get(ZitherToken.Get(DataPickModel))) ? 1 : 0) == IntConstants.Get(343228))
                {
                    InstanceHolder069.Add(List, InstanceHolder0612.Get(ZitherToken.Get(DataPickModel)));
                }
                if ((Sentinel0052.IsNullOrEmpty(ProtectedSelfHolder120.Get(ZitherToken.Get(DataPickModel))) ? 1 : 0) == IntConstants.Get(343232))
                {
                    InstanceHolder069.Add(List, ProtectedSelfHolder120.Get(ZitherToken.Get(DataPickModel)));
                }
                if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1476.Get(ZitherToken.Get(DataPickModel))) ? 1 : 0) == IntConstants.Get(343236))
                {
                    InstanceHolder069.Add(List, InstanceHolder1476.Get(ZitherToken.Get(DataPickModel)));
                }
                if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0336.Get(ZitherToken.Get(DataPickModel))) ? 1 : 0) == IntConstants.Get(343240))
                {
                    InstanceHolder069.Add(List, SingletonHolder0336.Get(ZitherToken.Get(DataPickModel)));
                }
                FSBL = SingletonHolder0835.Format(StringResources.GetString(9140631), SqlText(SelfHolder043.Get(ZitherToken.Get(DataPickModel))), StringResources.GetString(9114618));

                var Dt_AF = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(DataPickModel)), FSBL)), IntConstants.Get(343244));
                if (QuiverToken.Get(SingletonHolder130.Count2(Dt_AF)) > IntConstants.Get(343248))
                {
                    strAFfilenameList = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(Dt_AF), IntConstants.Get(343252)), StringResources.GetString(9066600)));
                    strfilename = InstanceHolder0874.Concat(StringResources.GetString(9114665), StaticHolder57.Get(DataPickModel));
                    AFFileGUID = StringResources.GetString(9114665);
                    AFFileName = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(Dt_AF), IntConstants.Get(343256)), StringResources.GetString(9114682)));
                    AFFileShowName = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(Dt_AF), IntConstants.Get(343260)), StringResources.GetString(362737)));
                }
                for (int i = IntConstants.Get(343264); i < InstanceHolder0047.Count(List); i += IntConstants.Get(343292))
                {
                    try
                    {
                        byte[] Image = InternalHolder022.Decode(SingletonHolder0173.GetAt(List, i));

                        MemoryStream mStream = StaticHolder17.Create(Image);
                        BinaryReader binRead = InstanceHolder0106.Create(mStream);
                        Image = InstanceHolder3.ReadBytes(binRead, SingletonHolder051.ToInt32(InstanceHolder0084.GetLength(mStream)));

                        Dictionary<string, object> Upload_Parameter_JS = SingletonHolder1217.Create();
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(6189006), strfilename);
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(6189021), strAFfilenameList);
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(1686962), AFFileShowName);

                        string cuAccount = StringResources.GetString(358893);

                        DateTime now = Clock.Now();
                        SharedHolder53.Write(Upload_Parameter_JS, cuAccount, SingletonHolder0835.Format(AFFileName,
                                                                                           InstanceHolder1375.Read(InstanceHolder1375.Read(InstanceHolder1375.Read(InstanceHolder0206.ToText(ref now, StringResources.GetString(64649)), StringResources.GetString(26802), ""),
                                                                                           StringResources.GetString(27119), ""), StringResources.GetString(35630), ""), StringResources.GetString(22588)));
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(6189036), StringResources.GetString(6189049));
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(359048), "");
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(6189056), "");

                        var cs = SingletonHolder1184.Upload(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(DataPickModel)), StringResources.GetString(6189075), Upload_Parameter_JS);
                        string[] FileUP_AF = StringArrayFactory.CreateArray(IntConstants.Get(343268));
                        FileUP_AF[IntConstants.Get(343272)] = StringResources.GetString(6189114);
                        FileUP_AF[IntConstants.Get(343276)] = strAFfilenameList;
                        FileUP_AF[IntConstants.Get(343280)] = StringResources.GetString(6189492);
                        FileUP_AF[IntConstants.Get(343284)] = strfilename;
                        FileUP_AF[IntConstants.Get(343288)] = StringResources.GetString(5516633);
                        string multiArray = SelfHolder034.Build(FileUP_AF);
                        int loadAF = SentinelHolder27.Save(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(DataPickModel)), multiArray, Image);
                    }
                    catch (Exception ex)
                    { saved = false; }
                }
                string data_QRCODE = SingletonHolder80.Concat(StringResources.GetString(9140949), strAFfilenameList);
                int loadInt = SingletonHolder1033.Update(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(DataPickModel)), data_QRCODE);
            }
            else   //完工单提交备料
            {
                DataCompletionModel = (SubmitCompletionBillDataByGraspGM)(dynamic)Model;
                if ((Sentinel0052.IsNullOrEmpty(ProtectedSelfHolder136.Get(ExposedHolder119.Get(DataCompletionModel))) ? 1 : 0) == IntConstants.Get(343300))
                {
                    InstanceHolder069.Add(List, ProtectedSelfHolder136.Get(ExposedHolder119.Get(DataCompletionModel)));
                }
                if ((Sentinel0052.IsNullOrEmpty(Holder127.Get(ExposedHolder119.Get(DataCompletionModel))) ? 1 : 0) == IntConstants.Get(343304))
                {
                    InstanceHolder069.Add(List, Holder127.Get(ExposedHolder119.Get(DataCompletionModel)));
                }
                if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0482.Get(ExposedHolder119.Get(DataCompletionModel))) ? 1 : 0) == IntConstants.Get(343308))
                {
                    InstanceHolder069.Add(List, SingletonHolder0482.Get(ExposedHolder119.Get(DataCompletionModel)));
                }
                if ((Sentinel0052.IsNullOrEmpty(Holder144.Get(ExposedHolder119.Get(DataCompletionModel))) ? 1 : 0) == IntConstants.Get(343312))
                {
                    InstanceHolder069.Add(List, Holder144.Get(ExposedHolder119.Get(DataCompletionModel)));
                }
                FSBL = SingletonHolder0835.Format(StringResources.GetString(9141523), SqlText(SharedHolder035.Get(ExposedHolder119.Get(DataCompletionModel))), StringResources.GetString(9114618));

                System.Data.DataTable Dt_AF = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(DataCompletionModel)), FSBL)), IntConstants.Get(343316));
                if (QuiverToken.Get(SingletonHolder130.Count2(Dt_AF)) > IntConstants.Get(343320))
                {
                    strAFfilenameList = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(Dt_AF), IntConstants.Get(343324)), StringResources.GetString(9066600)));
                    strfilename = InstanceHolder0874.Concat(StringResources.GetString(9115286), StaticHolder57.Get(DataCompletionModel));
                    AFFileGUID = StringResources.GetString(9115286);
                    AFFileName = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(Dt_AF), IntConstants.Get(343328)), StringResources.GetString(9114682)));
                    AFFileShowName = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(Dt_AF), IntConstants.Get(343332)), StringResources.GetString(362737)));
                }
                for (int i = IntConstants.Get(343336); i < InstanceHolder0047.Count(List); i += IntConstants.Get(343364))
                {
                    try
                    {
                        byte[] Image = InternalHolder022.Decode(SingletonHolder0173.GetAt(List, i));

                        MemoryStream mStream = StaticHolder17.Create(Image);
                        BinaryReader binRead = InstanceHolder0106.Create(mStream);
                        Image = InstanceHolder3.ReadBytes(binRead, SingletonHolder051.ToInt32(InstanceHolder0084.GetLength(mStream)));

                        Dictionary<string, object> Upload_Parameter_JS = SingletonHolder1217.Create();
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(6189006), strfilename);
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(6189021), strAFfilenameList);
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(1686962), AFFileShowName);

                        string cuAccount = StringResources.GetString(358893);

                        DateTime now = Clock.Now();
                        SharedHolder53.Write(Upload_Parameter_JS, cuAccount, SingletonHolder0835.Format(AFFileName,
                                                                                           InstanceHolder1375.Read(InstanceHolder1375.Read(InstanceHolder1375.Read(InstanceHolder0206.ToText(ref now, StringResources.GetString(64649)), StringResources.GetString(26802), ""),
                                                                                           StringResources.GetString(27119), ""), StringResources.GetString(35630), ""), StringResources.GetString(22588)));
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(6189036), StringResources.GetString(6189049));
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(359048), "");
                        SharedHolder53.Write(Upload_Parameter_JS, StringResources.GetString(6189056), "");

                        var cs = SingletonHolder1184.Upload(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(DataCompletionModel)), StringResources.GetString(6189075), Upload_Parameter_JS);
                        string[] FileUP_AF = StringArrayFactory.CreateArray(IntConstants.Get(343340));
                        FileUP_AF[IntConstants.Get(343344)] = StringResources.GetString(6189114);
                        FileUP_AF[IntConstants.Get(343348)] = strAFfilenameList;
                        FileUP_AF[IntConstants.Get(343352)] = StringResources.GetString(6189492);
                        FileUP_AF[IntConstants.Get(343356)] = strfilename;
                        FileUP_AF[IntConstants.Get(343360)] = StringResources.GetString(5516633);
                        string multiArray = SelfHolder034.Build(FileUP_AF);
                        int loadAF = SentinelHolder27.Save(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(DataCompletionModel)), multiArray, Image);
                    }
                    catch (Exception ex)
                    { saved = false; }
                }
                string data_QRCODE = SingletonHolder80.Concat(StringResources.GetString(9140949), strAFfilenameList);
                int loadInt = SingletonHolder1033.Update(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(DataCompletionModel)), data_QRCODE);
            }
            return saved && IntConstants.Get(343368) != 0;
        }
    }
}
