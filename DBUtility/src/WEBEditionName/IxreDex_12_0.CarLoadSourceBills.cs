using System;
using System.Data;
using System.Text;
using DBUtility;
using System.Data.SqlClient;
using Holders;
using Model;
using System.Reflection;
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
            DataTable SourceBill = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(2798753)).Tables[IntConstants.Get(183348)];
            string strWhere = "";
            string strWhere2 = "";
            if (string.IsNullOrEmpty(csbl.BeginDate) ? IntConstants.Get(183356) != 0 : (string.IsNullOrEmpty(csbl.EndDate) ? 1 : 0) == IntConstants.Get(183352))
            {
                string[] RandBarcode = new string[IntConstants.Get(183360)];
                RandBarcode[IntConstants.Get(183364)] = strWhere;
                RandBarcode[IntConstants.Get(183368)] = StringResources.GetString(1563094);
                RandBarcode[IntConstants.Get(183372)] = EscapeSql(csbl.BeginDate);
                RandBarcode[IntConstants.Get(183376)] = StringResources.GetString(160466);
                RandBarcode[IntConstants.Get(183380)] = EscapeSql(csbl.EndDate);
                RandBarcode[IntConstants.Get(183384)] = StringResources.GetString(18361);
                strWhere = string.Concat(RandBarcode);
            }
            if ((string.IsNullOrEmpty(csbl.BillCode) ? 1 : 0) == IntConstants.Get(183388))
            {
                strWhere = strWhere + StringResources.GetString(1563151) + EscapeSql(csbl.BillCode.Trim()) + StringResources.GetString(160663);
            }
            strWhere = strWhere + this.StrConverToWhereLikes(IntConstants.Get(183392) != 0, StringResources.GetString(221115), csbl.STypeID);
            strWhere = strWhere + this.StrConverToWhereLikes(IntConstants.Get(183396) != 0, StringResources.GetString(1563208), csbl.KTypeID);
            strWhere = strWhere + this.StrConverToWhereLikes(IntConstants.Get(183400) != 0, StringResources.GetString(221189), csbl.licenseplatenumber);
            strWhere = strWhere + this.StrConverToWhereLikes(IntConstants.Get(183404) != 0, StringResources.GetString(221222), csbl.ETypeID);
            strWhere2 = strWhere2 + this.StrConverToWhereLikes(IntConstants.Get(183408) != 0, StringResources.GetString(221255), csbl.LodeID);
            strWhere = strWhere + this.StrConverToWhereLikes(IntConstants.Get(183412) != 0, StringResources.GetString(221278), csbl.LodeID);
            string strColumn = StringResources.GetString(24345);
            string strAlias = StringResources.GetString(39458);
            string strTable = StringResources.GetString(1534682);
            string strKind = StringResources.GetString(24340);
            int flag = IntConstants.Get(183416);
            if (dispatchBillType == StringResources.GetString(221297))
            {
                strColumn = StringResources.GetString(24413);
                strAlias = StringResources.GetString(39422);
                strTable = StringResources.GetString(1530230);
                if (SourceBill.Rows.Count > IntConstants.Get(183420))
                {
                    strWhere = strWhere + StringResources.GetString(2798858);
                }
                strWhere = strWhere + StringResources.GetString(2798911);
                strKind = StringResources.GetString(24410);
            }
            else if (dispatchBillType == StringResources.GetString(209635))
            {
                strAlias = StringResources.GetString(39458);
                strWhere = strWhere + StringResources.GetString(2798968);
                strWhere = strWhere + StringResources.GetString(221422);
            }
            else if (dispatchBillType == StringResources.GetString(209579))
            {
                flag = IntConstants.Get(183424);
                strAlias = StringResources.GetString(1530182);
                strWhere = strWhere + StringResources.GetString(2798968);
                strWhere = strWhere + StringResources.GetString(1563294);
            }
            if ((string.IsNullOrEmpty(csbl.BillState) ? 1 : 0) == IntConstants.Get(183428))
            {
                if (csbl.BillState == StringResources.GetString(28622))
                {
                    strWhere = strWhere + StringResources.GetString(1563599) + strColumn + StringResources.GetString(2799027);
                }
                else if (csbl.BillState == StringResources.GetString(22588))
                {
                    strWhere = strWhere + StringResources.GetString(2799036) + strColumn + StringResources.GetString(222094);
                }
                else if (csbl.BillState == StringResources.GetString(22585))
                {
                    strWhere = strWhere + StringResources.GetString(2799262) + strColumn + StringResources.GetString(222094);
                }
            }
            string strData3 = "";
            string[] RData3 = this.GetDisplayFields(DBName);
            if (string.IsNullOrEmpty(RData3[IntConstants.Get(183432)]))
            {
                strData3 = strData3 + RData3[IntConstants.Get(183436)];
            }
            else
            {
                if (!RData3[IntConstants.Get(183440)].Contains(StringResources.GetString(2787414)) ? IntConstants.Get(183452) != 0 : RData3[IntConstants.Get(183444)].IndexOf(StringResources.GetString(2799488)) < IntConstants.Get(183448))
                {
                    strData3 = strData3 + RData3[IntConstants.Get(183456)];
                }
                else
                {
                    strData3 = strData3 + string.Format(StringResources.GetString(2786752) + ((RData3[IntConstants.Get(183460)] == StringResources.GetString(2787414)) ? StringResources.GetString(2787454) : StringResources.GetString(2787435)) + StringResources.GetString(2799501), RData3[IntConstants.Get(183464)], strAlias, RData3[IntConstants.Get(183468)]);
                }
            }
            if (string.IsNullOrEmpty(RData3[IntConstants.Get(183472)]))
            {
                strData3 = strData3 + RData3[IntConstants.Get(183476)];
            }
            else
            {
                strData3 = strData3 + string.Format(StringResources.GetString(2787843) + ((RData3[IntConstants.Get(183480)] == StringResources.GetString(2787414)) ? StringResources.GetString(2787454) : StringResources.GetString(2787435)) + StringResources.GetString(2799823), RData3[IntConstants.Get(183484)], strAlias, RData3[IntConstants.Get(183488)]);
            }
            string strCountFormat = StringResources.GetString(2800145);
            object[] strInData = new object[IntConstants.Get(183492)];
            strInData[IntConstants.Get(183496)] = strWhere;
            strInData[IntConstants.Get(183500)] = strTable;
            strInData[IntConstants.Get(183504)] = strAlias;
            strInData[IntConstants.Get(183508)] = strColumn;
            strInData[IntConstants.Get(183512)] = flag;
            strInData[IntConstants.Get(183516)] = strData3;
            strInData[IntConstants.Get(183520)] = strWhere2;
            strInData[IntConstants.Get(183524)] = strKind;
            string strCountSql = string.Format(strCountFormat, strInData);
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(strCountSql);
            string strListFormat = StringResources.GetString(2803227);
            object[] strInData2 = new object[IntConstants.Get(183528)];
            strInData2[IntConstants.Get(183532)] = strWhere;
            strInData2[IntConstants.Get(183536)] = strTable;
            strInData2[IntConstants.Get(183540)] = strAlias;
            strInData2[IntConstants.Get(183544)] = strColumn;
            strInData2[IntConstants.Get(183548)] = flag;
            strInData2[IntConstants.Get(183552)] = strData3;
            strInData2[IntConstants.Get(183556)] = strWhere2;
            strInData2[IntConstants.Get(183560)] = strKind;
            string strSql = string.Format(strListFormat, strInData2);
            DataTable tempDT = DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[IntConstants.Get(183564)];
            tempDT = (DataTable)typeof(IxreDex_12_0).GetMethod("GetPageTables", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, new object[] { tempDT, page, pageSize });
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
            DataTable tempDT = dt.Copy();
            if ((dt.Rows.Count > beginSize ? 1 : 0) == IntConstants.Get(183568))
            {
                return tempDT;
            }
            else
            {
                beginSize = beginSize < IntConstants.Get(183572) ? IntConstants.Get(183576) : beginSize;
                int count = beginSize + pageSize;
                count = count > dt.Rows.Count ? dt.Rows.Count : count;
                for (int i = beginSize; i < count; i += IntConstants.Get(183580))
                {
                    tempDT.ImportRow(dt.Rows[i]);
                }
                return tempDT;
            }
        }

#if false // repeat of IxreDex_12_0.UploadImagesByDate.cs (EscapeSql): the copy there is built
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
            DbHelperSQL db = DtHelper.GetWebSQLHelper(DBName);
            string[] Rwhere = new string[IntConstants.Get(183584)];
            Rwhere[IntConstants.Get(183588)] = StringResources.GetString(2808333);
            Rwhere[IntConstants.Get(183592)] = EscapeSql(address);
            Rwhere[IntConstants.Get(183596)] = StringResources.GetString(512741);
            Rwhere[IntConstants.Get(183600)] = EscapeSql(btypeid);
            Rwhere[IntConstants.Get(183604)] = StringResources.GetString(18361);
            return db.ExecuteSql(string.Concat(Rwhere));

        }
        #endregion

    }
}
