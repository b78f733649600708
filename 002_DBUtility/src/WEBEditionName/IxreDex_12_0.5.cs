using System;
using System.Data;
using System.Text;
using DBUtility;
using System.Data.SqlClient;
using Holders;
namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        #region 装车来源单据
        /// <summary>
        /// 装车来源单据
        /// </summary>
        public override DataTable GetCarLoadSourceBillLoading(Model.Web_Query.Query_CarLoadSourceBillLoading csbl,
                                                              int page, int pageSize, ref int count,string DBName,string dispatchBillType)
        {
            DataTable SourceBill = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), StringResources.GetString(2798753))), IntConstants.Get(183348));
            string strWhere = "";
            string strWhere2 = "";
            if (Sentinel0052.IsNullOrEmpty(MagnetToken.Read(csbl)) ? IntConstants.Get(183356) != 0 : (Sentinel0052.IsNullOrEmpty(Ridge.Read(csbl)) ? 1 : 0) == IntConstants.Get(183352))
            {
                string[] RandBarcode = StringArrayFactory.CreateArray(IntConstants.Get(183360));
                RandBarcode[IntConstants.Get(183364)] = strWhere;
                RandBarcode[IntConstants.Get(183368)] = StringResources.GetString(1563094);
                RandBarcode[IntConstants.Get(183372)] = EscapeSql(MagnetToken.Read(csbl));
                RandBarcode[IntConstants.Get(183376)] = StringResources.GetString(160466);
                RandBarcode[IntConstants.Get(183380)] = EscapeSql(Ridge.Read(csbl));
                RandBarcode[IntConstants.Get(183384)] = StringResources.GetString(18361);
                strWhere = SelfHolder034.Build(RandBarcode);
            }
            if ((Sentinel0052.IsNullOrEmpty(BillFieldReader.Read(csbl)) ? 1 : 0) == IntConstants.Get(183388))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(1563151), EscapeSql(Holder048.TrimText(BillFieldReader.Read(csbl))), StringResources.GetString(160663));
            }
            strWhere = SingletonHolder0746.Join(strWhere, Sentinel086.BuildWhere(this, IntConstants.Get(183392) != 0, StringResources.GetString(221115), StaticHolder09.Read(csbl)));
            strWhere = SingletonHolder0746.Join(strWhere, Sentinel086.BuildWhere(this, IntConstants.Get(183396) != 0, StringResources.GetString(1563208), SelfInstanceHolder142.Read(csbl)));
            strWhere = SingletonHolder0746.Join(strWhere, Sentinel086.BuildWhere(this, IntConstants.Get(183400) != 0, StringResources.GetString(221189), Sentinel129.Read(csbl)));
            strWhere = SingletonHolder0746.Join(strWhere, Sentinel086.BuildWhere(this, IntConstants.Get(183404) != 0, StringResources.GetString(221222), SingletonHolder1154.Read(csbl)));
            strWhere2 = SingletonHolder0746.Join(strWhere2, Sentinel086.BuildWhere(this, IntConstants.Get(183408) != 0, StringResources.GetString(221255), SelfInstanceHolder084.Read(csbl)));
            strWhere = SingletonHolder0746.Join(strWhere, Sentinel086.BuildWhere(this, IntConstants.Get(183412) != 0, StringResources.GetString(221278), SelfInstanceHolder084.Read(csbl)));
            string strColumn = StringResources.GetString(24345);
            string strAlias = StringResources.GetString(39458);
            string strTable = StringResources.GetString(1534682);
            string strKind = StringResources.GetString(24340);
            int flag = IntConstants.Get(183416);
            if (StringEqualityChecker.Matches(dispatchBillType, StringResources.GetString(221297)))
            {
                strColumn = StringResources.GetString(24413);
                strAlias = StringResources.GetString(39422);
                strTable = StringResources.GetString(1530230);
                if (QuiverToken.CountRows(SingletonHolder130.Count2(SourceBill)) > IntConstants.Get(183420))
                {
                    strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(2798858));
                }
                strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(2798911));
                strKind = StringResources.GetString(24410);
            }
            else if (StringEqualityChecker.Matches(dispatchBillType, StringResources.GetString(209635)))
            {
                strAlias = StringResources.GetString(39458);
                strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(2798968));
                strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(221422));
            }
            else if (StringEqualityChecker.Matches(dispatchBillType, StringResources.GetString(209579)))
            {
                flag = IntConstants.Get(183424);
                strAlias = StringResources.GetString(1530182);
                strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(2798968));
                strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(1563294));
            }
            if ((Sentinel0052.IsNullOrEmpty(JarToken.Read(csbl)) ? 1 : 0) == IntConstants.Get(183428))
            {
                if (StringEqualityChecker.Matches(JarToken.Read(csbl), StringResources.GetString(28622)))
                {
                    strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(1563599), strColumn, StringResources.GetString(2799027));
                }
                else if (StringEqualityChecker.Matches(JarToken.Read(csbl), StringResources.GetString(22588)))
                {
                    strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(2799036), strColumn, StringResources.GetString(222094));
                }
                else if (StringEqualityChecker.Matches(JarToken.Read(csbl), StringResources.GetString(22585)))
                {
                    strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(2799262), strColumn, StringResources.GetString(222094));
                }
            }
            string strData3 = "";
            string[] RData3 = Sentinel1144.Load(this, DBName);
            if (Sentinel0052.IsNullOrEmpty(RData3[IntConstants.Get(183432)]))
            {
                strData3 = SingletonHolder0746.Join(strData3, RData3[IntConstants.Get(183436)]);
            }
            else
            {
                if (!Sentinel120.Contains(RData3[IntConstants.Get(183440)], StringResources.GetString(2787414)) ? IntConstants.Get(183452) != 0 : InstanceHolder0187.IndexOf(RData3[IntConstants.Get(183444)], StringResources.GetString(2799488)) < IntConstants.Get(183448))
                {
                    strData3 = SingletonHolder0746.Join(strData3, RData3[IntConstants.Get(183456)]);
                }
                else
                {
                    strData3 = SingletonHolder0746.Join(strData3, Cornet.Build(SingletonHolder0835.Format(StringResources.GetString(2786752), StringEqualityChecker.Matches(RData3[IntConstants.Get(183460)], StringResources.GetString(2787414)) ? StringResources.GetString(2787454) : StringResources.GetString(2787435), StringResources.GetString(2799501)), RData3[IntConstants.Get(183464)], strAlias, RData3[IntConstants.Get(183468)]));
                }
            }
            if (Sentinel0052.IsNullOrEmpty(RData3[IntConstants.Get(183472)]))
            {
                strData3 = SingletonHolder0746.Join(strData3, RData3[IntConstants.Get(183476)]);
            }
            else
            {
                strData3 = SingletonHolder0746.Join(strData3, Cornet.Build(SingletonHolder0835.Format(StringResources.GetString(2787843), StringEqualityChecker.Matches(RData3[IntConstants.Get(183480)], StringResources.GetString(2787414)) ? StringResources.GetString(2787454) : StringResources.GetString(2787435), StringResources.GetString(2799823)), RData3[IntConstants.Get(183484)], strAlias, RData3[IntConstants.Get(183488)]));
            }
            string strCountFormat = StringResources.GetString(2800145);
            object[] strInData = ObjectArrayFactory.CreateArray(IntConstants.Get(183492));
            strInData[IntConstants.Get(183496)] = strWhere;
            strInData[IntConstants.Get(183500)] = strTable;
            strInData[IntConstants.Get(183504)] = strAlias;
            strInData[IntConstants.Get(183508)] = strColumn;
            strInData[IntConstants.Get(183512)] = flag;
            strInData[IntConstants.Get(183516)] = strData3;
            strInData[IntConstants.Get(183520)] = strWhere2;
            strInData[IntConstants.Get(183524)] = strKind;
            string strCountSql = SelfHolder020.Format(strCountFormat, strInData);
            count = (int)SingletonHolder0104.GetSingle(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strCountSql);
            string strListFormat = StringResources.GetString(2803227);
            object[] strInData2 = ObjectArrayFactory.CreateArray(IntConstants.Get(183528));
            strInData2[IntConstants.Get(183532)] = strWhere;
            strInData2[IntConstants.Get(183536)] = strTable;
            strInData2[IntConstants.Get(183540)] = strAlias;
            strInData2[IntConstants.Get(183544)] = strColumn;
            strInData2[IntConstants.Get(183548)] = flag;
            strInData2[IntConstants.Get(183552)] = strData3;
            strInData2[IntConstants.Get(183556)] = strWhere2;
            strInData2[IntConstants.Get(183560)] = strKind;
            string strSql = SelfHolder020.Format(strListFormat, strInData2);
            DataTable tempDT = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strSql)), IntConstants.Get(183564));
            tempDT = Sentinel1332.Page(this, tempDT, page, pageSize);
            return tempDT;
        }

        /// <summary>
        /// 获取需要的页面数据
        /// </summary>
        /// <param name="dt">总数据</param>
        /// <param name="beginSize">开始位置</param>
        /// <param name="pageSize">页面数据数量</param>
        /// <returns>获取的数据</returns>
        private DataTable GetPageTables(DataTable dt, int beginSize, int pageSize)
        {
            DataTable tempDT = SingletonHolder1132.Copy(dt);
            if ((QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > beginSize ? 1 : 0) == IntConstants.Get(183568))
            {
                return tempDT;
            }
            else
            {
                beginSize = beginSize < IntConstants.Get(183572) ? IntConstants.Get(183576) : beginSize;
                int count = beginSize + pageSize;
                count = count > QuiverToken.CountRows(SingletonHolder130.Count2(dt)) ? QuiverToken.CountRows(SingletonHolder130.Count2(dt)) : count;
                for (int i = beginSize; i < count; i += IntConstants.Get(183580))
                {
                    Sentinel1184.AddRow(tempDT, InstanceHolder20.Scale(SingletonHolder130.Count2(dt), i));
                }
                return tempDT;
            }
        }

#if false // repeat of IxreDex_12_0.48.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
        #endregion
        #region 修改客户单位地址
        /// <summary>
        /// 修改客户单位地址
        /// </summary>

        public override int UpdateBtypeAddress(string address, string btypeid, string DBName) { 
            DbHelperSQL db = VesperMarker.Serialize(InstanceHolder1066.Create(), DBName);
            string[] Rwhere = StringArrayFactory.CreateArray(IntConstants.Get(183584));
            Rwhere[IntConstants.Get(183588)] = StringResources.GetString(2808333);
            Rwhere[IntConstants.Get(183592)] = EscapeSql(address);
            Rwhere[IntConstants.Get(183596)] = StringResources.GetString(512741);
            Rwhere[IntConstants.Get(183600)] = EscapeSql(btypeid);
            Rwhere[IntConstants.Get(183604)] = StringResources.GetString(18361);
            return SingletonHolder1033.Execute(db, SelfHolder034.Build(Rwhere));

        }
        #endregion

    }
}
