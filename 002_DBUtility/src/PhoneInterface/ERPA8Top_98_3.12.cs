namespace DBUtility.PhoneInterface
{
    using Holders;
    using Model;
    using Model.JsonClass;
    using System;
    using System.Collections.Generic;
    using System.Data;

    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取员工维放数量更新至当前微放表
        /// </summary>
        /// <param name="ename">员工账号</param>
        /// <param name="edate">日期 格式yyyy-MM-dd</param>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable table = InstanceHolder034.Create();
            string sql = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            ename = EscapeSqlValue(ename);
            edate = EscapeSqlValue(edate);
            if (!SingletonHolder0595.AreEqual(Holder048.TrimText(ename), ""))
            {
                str4 = SingletonHolder0835.Format(StringResources.GetString(4537735), ename, StringResources.GetString(28787));
                str6 = SingletonHolder0835.Format(StringResources.GetString(4537772), ename, StringResources.GetString(28787));
                str5 = SingletonHolder0835.Format(StringResources.GetString(4536304), ename, StringResources.GetString(28787));
            }
            string[] SqlContent = StringArrayFactory.CreateArray(IntConstants.Get(252792));
            SqlContent[IntConstants.Get(252796)] = StringResources.GetString(4537809);
            SqlContent[IntConstants.Get(252800)] = edate;
            SqlContent[IntConstants.Get(252804)] = StringResources.GetString(30185);
            SqlContent[IntConstants.Get(252808)] = str6;
            SqlContent[IntConstants.Get(252812)] = StringResources.GetString(4537947);
            string text = SelfHolder034.Build(SqlContent);
            DataTable table3 = InstanceHolder034.Create();
            table3 = ProtectedSelfHolder134.FillTable(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(text), table3);
            if (QuiverToken.CountRows(SingletonHolder130.Count2(table3)) > IntConstants.Get(252816))
            {
                if (SingletonHolder0595.AreEqual(InstanceHolder0247.Format(SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(table3), IntConstants.Get(252820)), IntConstants.Get(252824))), ""))
                {
                    string[] KeepSql = StringArrayFactory.CreateArray(IntConstants.Get(252828));
                    KeepSql[IntConstants.Get(252832)] = StringResources.GetString(4537984);
                    KeepSql[IntConstants.Get(252836)] = str4;
                    KeepSql[IntConstants.Get(252840)] = StringResources.GetString(4538440);
                    KeepSql[IntConstants.Get(252844)] = edate;
                    KeepSql[IntConstants.Get(252848)] = StringResources.GetString(4538479);
                    KeepSql[IntConstants.Get(252852)] = edate;
                    KeepSql[IntConstants.Get(252856)] = StringResources.GetString(30185);
                    KeepSql[IntConstants.Get(252860)] = str5;
                    KeepSql[IntConstants.Get(252864)] = StringResources.GetString(4538673);
                    KeepSql[IntConstants.Get(252868)] = edate;
                    KeepSql[IntConstants.Get(252872)] = StringResources.GetString(4539049);
                    sql = SelfHolder034.Build(KeepSql);
                }
                else
                {
                    string[] strArray5 = StringArrayFactory.CreateArray(IntConstants.Get(252876));
                    strArray5[IntConstants.Get(252880)] = StringResources.GetString(4537984);
                    strArray5[IntConstants.Get(252884)] = str4;
                    strArray5[IntConstants.Get(252888)] = StringResources.GetString(4539211);
                    strArray5[IntConstants.Get(252892)] = edate;
                    strArray5[IntConstants.Get(252896)] = StringResources.GetString(4539248);
                    sql = SelfHolder034.Build(strArray5);
                }
            }
            else
            {
                string[] strArray7 = StringArrayFactory.CreateArray(IntConstants.Get(252900));
                strArray7[IntConstants.Get(252904)] = StringResources.GetString(4539576);
                strArray7[IntConstants.Get(252908)] = str4;
                strArray7[IntConstants.Get(252912)] = StringResources.GetString(4539211);
                strArray7[IntConstants.Get(252916)] = edate;
                strArray7[IntConstants.Get(252920)] = StringResources.GetString(4540034);
                sql = SelfHolder034.Build(strArray7);
            }
            return ProtectedSelfHolder134.FillTable(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sql), table);
        }

        /// <summary>
        /// 获取销售汇总(门店,平均折扣率)
        /// </summary>
        public override DataTable GetSaleSummarylxReport(GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string text = string.Empty;
            string str2 = string.Empty;
            string str3 = string.Empty;
            string str4 = string.Empty;
            string str5 = string.Empty;
            System.Data.DataSet ds = SlotHolder098.Create();
            str2 = SingletonHolder0746.Join(str2, InstanceHolder0903.Resolve(this, StaticHolder57.GetDbName(m), StringResources.GetString(4292255), StringResources.GetString(4292264), InstanceHolder094.GetHBatch(m)));
            str2 = SingletonHolder0746.Join(str2, InstanceHolder0903.Resolve(this, StaticHolder57.GetDbName(m), StringResources.GetString(4292183), StringResources.GetString(4550172), InstanceHolder094.GetHBatch(m)));
            string[] strArray = StringArrayFactory.CreateArray(IntConstants.Get(253064));
            strArray[IntConstants.Get(253068)] = str3;
            strArray[IntConstants.Get(253072)] = StringResources.GetString(4550199);
            strArray[IntConstants.Get(253076)] = EscapeSqlText(Sentinel115.Get(m));
            strArray[IntConstants.Get(253080)] = StringResources.GetString(4455930);
            strArray[IntConstants.Get(253084)] = EscapeSqlText(SlotHolder008.GetOType(m));
            strArray[IntConstants.Get(253088)] = StringResources.GetString(28787);
            str3 = SelfHolder034.Build(strArray);
            str5 = SingletonHolder0746.Join(str5, InternalSelfHolder128.BuildColligateQuery(this, StringResources.GetString(4470025), StringResources.GetString(4550244), Theodolite.Get(m)));
            str3 = SingletonHolder0746.Join(str3, SingletonHolder1043.Bind(this, StringResources.GetString(4550265), Sentinel0083.Get(m)));
            if ((Sentinel0052.IsNullOrEmpty(SlotHolder145.Get(m)) ? 1 : 0) == IntConstants.Get(253092))
            {
                str3 = SingletonHolder0655.Replace(str3, StringResources.GetString(4550290), EscapeSqlText(SlotHolder145.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1024.Get(m)) ? 1 : 0) == IntConstants.Get(253096))
            {
                str3 = SingletonHolder0655.Replace(str3, StringResources.GetString(4550347), EscapeSqlText(Sentinel1024.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel020.Get(m)) ? 1 : 0) == IntConstants.Get(253100))
            {
                str3 = SingletonHolder0655.Replace(str3, StringResources.GetString(4292714), EscapeSqlText(Sentinel020.Get(m)), StringResources.GetString(396578));
            }
            if (StringEqualityChecker.Matches(Sentinel1303.Get(m), StringResources.GetString(114708)))
            {
                str4 = SlotHolder079.Hash(StringResources.GetString(4550398), str2, str3);
            }
            else
            {
                if (StringEqualityChecker.Matches(Sentinel1024.Get(m), StringResources.GetString(151408)))
                {
                    Sentinel0242.Set(m, "");
                }
                str4 = Cornet.Build(StringResources.GetString(4551662), str2, str3, EscapeSqlText(Sentinel1024.Get(m)));
            }
            text = SlotHolder079.Hash(StringResources.GetString(4553378), str4, str5);
            ds = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetDbName(m)), InstanceHolder0247.Format(text));
            SingletonHolder048.Add(list, IntConstants.Get(253104), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(253108))), IntConstants.Get(253112)), StringResources.GetString(4556194))));
            SingletonHolder048.Add(list, IntConstants.Get(253116), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(253120))), IntConstants.Get(253124)), StringResources.GetString(4556207))));
            return InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(253128));
        }
    }
}
