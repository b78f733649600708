using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Model;
using DBUtility;
using System.IO;
using System.Data.OleDb;
using log4net;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        #region 銆?銆佹洿鏀瑰崟鎹浣块噺
        /// <summary>
        ///  更新单据使用量
        /// </summary>
        /// <param name="BillNumberID">单据编号</param>
        public int InsertPtype(string BillNumberID, string DBName)
        {
            string ptdid = string.Empty;
            string ptdidtop = string.Empty;
            string bwtoptdid = string.Empty;

            BillNumberID = EscapeSqlLiteral(BillNumberID);
            string SqlCombinedPtdidpzt = string.Empty;
            SqlCombinedPtdidpzt = StringResources.GetString(815247) + BillNumberID + StringResources.GetString(28787);
            DataTable dtPtdidpzt = DtHelper.GetWebSQLHelper(DBName).Query(SqlCombinedPtdidpzt).Tables[IntConstants.Get(70308)];
            if (dtPtdidpzt.Rows.Count > IntConstants.Get(70312))
            {
                for (int i = IntConstants.Get(70316); i < dtPtdidpzt.Rows.Count; i += IntConstants.Get(70372))
                {
                    ptdid = Convert.ToString(dtPtdidpzt.Rows[i][StringResources.GetString(814566)]);
                    string SqlCombinedPtdidtop = StringResources.GetString(767972) + EscapeSqlLiteral(ptdid) + StringResources.GetString(18361);
                    DataTable dtPtdidtop = DtHelper.GetWebSQLHelper(DBName).Query(SqlCombinedPtdidtop).Tables[IntConstants.Get(70320)];
                    if (dtPtdidtop.Rows.Count > IntConstants.Get(70324))
                    {
                        ptdidtop = Convert.ToString(dtPtdidtop.Rows[IntConstants.Get(70332)][StringResources.GetString(236217)]);
                        bwtoptdid = Convert.ToString(dtPtdidtop.Rows[IntConstants.Get(70328)][StringResources.GetString(236169)]);
                    }
                    string strSql = StringResources.GetString(815659);
                    object[] obj = new object[IntConstants.Get(70336)];
                    obj[IntConstants.Get(70340)] = BillNumberID;
                    obj[IntConstants.Get(70344)] = "";
                    obj[IntConstants.Get(70348)] = EscapeSqlLiteral(bwtoptdid);
                    obj[IntConstants.Get(70352)] = EscapeSqlLiteral(ptdidtop);
                    obj[IntConstants.Get(70356)] = "";
                    obj[IntConstants.Get(70360)] = EscapeSqlLiteral(ptdid);
                    obj[IntConstants.Get(70364)] = EscapeSqlLiteral(Convert.ToString(dtPtdidpzt.Rows[i][StringResources.GetString(816109)]));
                    DateTime now = DateTime.Now;
                    obj[IntConstants.Get(70368)] = now.ToShortDateString();
                    SqlCombinedPtdidpzt = SqlCombinedPtdidpzt + string.Format(strSql, obj);
                }

                return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(SqlCombinedPtdidpzt);
            }
            else
            {
                SqlCombinedPtdidpzt = StringResources.GetString(816122) + BillNumberID + StringResources.GetString(518541);
                SqlCombinedPtdidpzt = SqlCombinedPtdidpzt + StringResources.GetString(816229) + BillNumberID + StringResources.GetString(518541);
                int resultRow = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(SqlCombinedPtdidpzt);
                return IntConstants.Get(70376);
            }
        }
        #endregion

        #region 鎻掑叆淇冮攢鍛樺箷鐏垫棩淇冮攢鍝```````````變濆寲閲忚〃
        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder ssql = new StringBuilder();
            string ismes = string.Empty;
            string sqlIsMes = StringResources.GetString(817165);
            ismes = ObjectTextFormatter.Format(DtHelper.GetWebSQLHelper(DBName).GetSingle(sqlIsMes));
            if (ismes == StringResources.GetString(22588))
            {
                return IntConstants.Get(70512) != 0;
            }
            else
            {
                ssql = new StringBuilder();
                ssql.Append(StringResources.GetString(817315));
                ssql.Append(StringResources.GetString(770760));
                ssql.Append(StringResources.GetString(770847));
                ssql.Append(StringResources.GetString(785943));
                ssql.Append(StringResources.GetString(786024));
                ssql.Append(StringResources.GetString(786107));
                ssql.Append(StringResources.GetString(786194));
                ssql.Append(StringResources.GetString(786279));
                ssql.Append(StringResources.GetString(786366));
                ssql.Append(StringResources.GetString(786453));
                ssql.Append(StringResources.GetString(786534));
                ssql.Append(StringResources.GetString(786611));
                ssql.Append(StringResources.GetString(771199));
                ssql.Append(StringResources.GetString(771294));
                ssql.Append(StringResources.GetString(771444));

                int resultRow = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(ssql.ToString());
                return IntConstants.Get(70516) != 0;
            }
        }
        #endregion

        #region 杈撳嚭鏈湴涓庤繙绋嬫秷璐筒챀冦
        ///<summary> 
        /// 杈撳嚭鏈湴涓庤繙绋嬫秷璐筒챀併
        /// </summary>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName, string BillType, string TypeUseruuID)
        {
            bool isS2B = this.CheckBillNid(this, DBName);
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(70588))
            {
                bool XF_isS2B = this.Bb_SetBBillNIDFg(this, btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            string sqlcount = StringResources.GetString(819352);
            object[] objs = new object[IntConstants.Get(70592)];
            objs[IntConstants.Get(70596)] = page + IntConstants.Get(70600);
            objs[IntConstants.Get(70604)] = page + pagesize;
            objs[IntConstants.Get(70608)] = EscapeSqlLiteral(billNid);
            objs[IntConstants.Get(70612)] = EscapeSqlLiteral(BillType);
            objs[IntConstants.Get(70616)] = EscapeSqlLiteral(TypeUseruuID);
            string querysql = string.Format(sqlcount, objs);
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(string.Format(StringResources.GetString(820404), EscapeSqlLiteral(BillType), EscapeSqlLiteral(TypeUseruuID)));

            return DtHelper.GetWebSQLHelper(DBName).Query(querysql).Tables[IntConstants.Get(70620)];
        }

        #endregion

        #region 鑾峰彇杈撳嚭鏈湴涓庤繙绋嬫秷璐筒챀冦
        ///<summary> 
        /// 鑾峰彇杈撳嚭鏈湴涓庤繙绋嬫秷璐筒챀併
        /// </summary>
        public override DataTable GetPromoGive(string ptypeId,
            string strDateLD, string endDateLD, string strDateCX, string endDateCX,
            string saleitemid, string promoName,
            int pageSize, int page, ref int counts, string DBName)
        {
            string where = string.Empty;
            if ((string.IsNullOrEmpty(ptypeId) ? 1 : 0) == IntConstants.Get(70624))
            {
                where = where + SingleArgFormatter.Format(StringResources.GetString(771533), EscapeSqlLiteral(ptypeId));
            }
            if ((string.IsNullOrEmpty(strDateLD) ? 1 : 0) == IntConstants.Get(70628))
            {
                where = where + SingleArgFormatter.Format(StringResources.GetString(820780), EscapeSqlLiteral(strDateLD));
            }
            if ((string.IsNullOrEmpty(endDateLD) ? 1 : 0) == IntConstants.Get(70632))
            {
                where = where + SingleArgFormatter.Format(StringResources.GetString(820869), EscapeSqlLiteral(endDateLD));
            }
            if ((string.IsNullOrEmpty(strDateCX) ? 1 : 0) == IntConstants.Get(70636))
            {
                where = where + SingleArgFormatter.Format(StringResources.GetString(771746), EscapeSqlLiteral(strDateCX));
            }
            if ((string.IsNullOrEmpty(endDateCX) ? 1 : 0) == IntConstants.Get(70640))
            {
                where = where + SingleArgFormatter.Format(StringResources.GetString(771799), EscapeSqlLiteral(endDateCX));
            }
            if ((string.IsNullOrEmpty(saleitemid) ? 1 : 0) == IntConstants.Get(70644))
            {
                where = where + SingleArgFormatter.Format(StringResources.GetString(820958), EscapeSqlLiteral(saleitemid));
            }
            if ((string.IsNullOrEmpty(promoName) ? 1 : 0) == IntConstants.Get(70648))
            {
                where = where + SingleArgFormatter.Format(StringResources.GetString(821011), EscapeSqlLiteral(promoName));
            }

            string sqlGetPromoGive = string.Format(StringResources.GetString(821076), where, page, pageSize);

            string countssql = string.Format(StringResources.GetString(830322), where);
            counts = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(countssql);

            return DtHelper.GetWebSQLHelper(DBName).Query(sqlGetPromoGive).Tables[IntConstants.Get(70652)];
        }
        #endregion

        #region 淇敼婧愬崟鏄庣粏cqty
        ///<summary> 
        /// 淇敼婧愬崟鏄庣粏cqty銆?
        /// </summary>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            string sqlSetPtypeqty = string.Format(StringResources.GetString(834282), EscapeSqlLiteral(pqty), EscapeSqlLiteral(billNumberID));
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sqlSetPtypeqty) > IntConstants.Get(70656);
        }
        #endregion

#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
