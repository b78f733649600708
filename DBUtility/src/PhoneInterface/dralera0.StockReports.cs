/*
 * DraleRa0's stock, timestamp and VIP queries build SQL text from caller filters and run it on the
 * SQLite connection that CreateSQLiteConnection returns for DbName. Text filters are put into the
 * SQL with single quotes doubled, and numeric card options are parsed to integers first.
 * GetTodaySaleInfo merges two GetList results into one table, while the three report overrides in
 * this file return null.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;
using Model;
using log4net;
using System.Linq;
using Model.JsonClass;
using System.Management;


namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0 : BasePhoneInterface
    {

        /// <summary>
        /// 根据参数获取进销存单据Json数据集合
        /// </summary>
        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            DataTable list = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // strWhere goes whole into GetPublicStockCYSql, which builds the full statement; this
            // method adds no condition of its own.
            strSql.Append(GetPublicStockCYSql(strWhere));
            return SQLiteHelper.Query(CreateSQLiteConnection(DbName), strSql.ToString(), list);
        }

        /// <summary>
        /// 根据参数获取商品方案
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            string strWhere = "";
            StringBuilder strSql = new StringBuilder();
            if (PTypeid.Trim() != "")
            {
                // A product filter is a substring match, so "A1" adds " and BasTemp.Ptypeid like
                // '%A1%'". The warehouse filter below is an exact match. A blank value adds no
                // condition, but a non-blank one is inserted untrimmed.
                strWhere = string.Format("{0} and {1} like '%{2}%'", strWhere, "BasTemp.Ptypeid", PTypeid.Replace("'", "''"));
            }
            if (KTypeid.Trim() != "")
            {
                strWhere = string.Format("{0} and {1} = '{2}'", strWhere, "BasTemp.KTypeid", KTypeid.Replace("'", "''"));
            }

            strSql.Append("select StockGoodsNumber.ModelID ModelID,StockGoodsNumber.KTypeid KTypeid,StorageRack.KTypeName KTypeName,");
            // axqty is the pack size. With GoodsNumber 25 and axqty 12, PackQty is (25 - 25%12)/12
            // = 2 and SingleQty is 1. When axqty is 0 or null, PackQty is the whole quantity and
            // SingleQty is ''. SingleQty is also '' when the remainder is 0.
            strSql.Append("StockGoodsNumber.PTypeid PTypeid,PType.PMode PMode,PType.PTypeName PTypeName,PType.PUnit PUnit, case when isnull(axqty,0)=0 then isnull(StockGoodsNumber.GoodsNumber,0) else ((isnull(StockGoodsNumber.GoodsNumber,0)-isnull(StockGoodsNumber.GoodsNumber,0)%axqty)/axqty) end PackQty,case when isnull(axqty,0)=0 or isnull(StockGoodsNumber.GoodsNumber,0)%axqty=0 then '' else isnull(StockGoodsNumber.GoodsNumber,0)%axqty end SingleQty,isnull(StockGoodsNumber.GoodsNumber,0) GoodsNumber,StockGoodsNumber.OrderGoods OrderGoods");
            strSql.Append(",StockGoodsNumber.MxTypeID MxTypeID,(select top 1 MXName from basMXSet where BasTemp.MxTypeID=basMXSet.ModelID) MXNumber ");
            strSql.Append(",SType.FullNumberStr SFullNumberStr,SType.STypeName STypeName,basMXSet.MXName,BasTemp.Expirationdate,basMXSet.MXCode Num,PType.MinPriceSalesP ");
            strSql.Append(" from ");
            // Stock rows are summed per warehouse, detail type and product, with a null detail
            // type grouped as 0. Only groups whose total is above zero survive, and the other
            // columns take each group's minimum.
            strSql.Append("(select  isnull(MXTypeID,0) MxTypeID,KTypeid, Ptypeid,min(ModelID) ModelID,sum(GoodsNumber) GoodsNumber,min(OrderGoods) OrderGoods,min(Expirationdate) Expirationdate from basStock ");
            strSql.Append("  group by KTypeid,isnull(MXTypeID,0),Ptypeid having sum(GoodsNumber) > 0) BasTemp");
            strSql.Append(" left join basMXSet on BasTemp.MxTypeID=basMXSet.ModelID ");
            strSql.Append("  left join StorageRack on BasTemp.KTypeid=StorageRack.ModelID left join PType on BasTemp.Ptypeid=PType.ModelID left join SType on PType.STypeID=SType.ModelID");
            // Each product gets the smallest positive axqty across its unit-group rows. Products
            // with no such row get a null axqty, which falls to the isnull(axqty,0)=0 branch
            // above.
            strSql.Append(" left join (select PTypeID,min(axqty) axqty from PUnitGroupDetail Where axqty>0 group by ptypeid) as puq on puq.PTypeID=PType.ModelID");
            if (SQLiteHelper.ExecuteScalar(CreateSQLiteConnection(DbName), "", 1) != "")
            {
                strSql.Append("");
            }
            // "1=1" gives the leading " and ..." clauses of strWhere something to attach to. With
            // both filters blank, every grouped row is returned.
            strSql.Append(" where 1=1 " + strWhere);
            return SQLiteHelper.Query(CreateSQLiteConnection(DbName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取进销存报表  GetStockReport
        /// </summary>
        public override DataTable GetStockReport(GetStockReportRootObject m,ref string ReferencePriceType,ref string ReferencePriceName)
        {
            return null;
        }

        /// <summary>
        /// 分仓库统计报表
        /// </summary>
        public override DataTable GetStockAreaReport(GetStockAreaReportRootObject m,ref string SumAuxUnitQty)
        {
            return null;
        }


        /// <summary>
        /// 库存报表 GetStockDetailReport
        /// </summary>
        public override DataTable GetStockDetailReport(GetStockDetailReportRootObject m,ref string BeforeData)
        {
            return null;
        }


        /// <summary>
        /// 获取数据库时间戳最大一个
        /// </summary>
        /// <returns></returns>
        public override string GetTimes(string DbName)
        {
            // Sys_Log rows for XtSetUp are left out of the maximum.
            string _timestamp = SQLiteHelper.ExecuteScalar(CreateSQLiteConnection(DbName), "select max(TimeStamp) as MaxTimeStamp from Sys_Log where TableName not in('XtSetUp')", 1);
            // An empty scalar is replaced by a fixed default timestamp, so callers get a date
            // string rather than an empty one.
            if (_timestamp.Length == 0)
            {
                return "2012-01-01 12:11:12";
            }
            return _timestamp;
        }


        /// <summary>
        /// 获取单据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT, ref int count, int pageSize, int pageIndex)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            string strWhere = string.Empty;
            // Each filter is an exact match and is added only when the value is non-blank after
            // trimming.
            if (VipCardCode.Trim().Length > 0)
            {
                strWhere = string.Format(@"{0} and VipCardCode='{1}'", strWhere, VipCardCode.Replace("'", "''"));
            }
            if (VipCardName.Trim().Length > 0)
            {
                strWhere = string.Format(@"{0} and VipCardTypeName='{1}'", strWhere, VipCardName.Replace("'", "''"));
            }
            if (VipCardPhone.Trim().Length > 0)
            {
                strWhere = string.Format(@"{0} and Mobil='{1}'", strWhere, VipCardPhone.Replace("'", "''"));
            }

            int cardTypeValue;
            int cardZTValue;
            // Only parsed integers reach the SQL text. "3" becomes 3, while "" or "abc" becomes
            // the literal null passed to the table function.
            string cardTypeSql = int.TryParse(CardType, out cardTypeValue) ? cardTypeValue.ToString() : "null";
            string cardZTSql = int.TryParse(CardZT, out cardZTValue) ? cardZTValue.ToString() : "null";
            // A null STypeID_ becomes an empty string, and its quotes are doubled because it sits
            // inside a quoted function argument.
            string sTypeIDSql = (STypeID_ ?? "").Replace("'", "''");

            strSql.Append(" select * " );
            // rowIndex orders cards by newest InTime first. Cards without an InTime count as
            // 1900-1-1 and so come last, and ties fall back to modelid descending.
            strSql.Append("  FROM   (select ROW_NUMBER() over(order by Isnull(VipCard.InTime,'1900-1-1') Desc,modelid desc) as rowIndex,VipCard.ModelID,VipCard.VipCardTypeID,VipCardType.VipCardTypeName,VipCard.VipCardCode,VipCard.VipName, ");
            strSql.Append("  VipCard.SexMale,VipCard.Birthday,VipCard.UsedAmount,VipCard.Amount AdjustAmount,VipCard.Credit,VipCard.Discount,VipCard.Pwd,VipCard.FreezePoint,VipCard.Status,VipCard.Tel,VipCard.Mobil,VipCard.Address,VipCard.ZIP,VipCard.InPeople, ");
            strSql.Append("  VipCard.Emails,VipCard.InTime,VipCard.IDCard,VipCard.Remark,VipCard.Education,VipCard.Profession,VipCard.Blog,VipCard.QQ,VipCard.STypeID,VipCard.RefereeID,isnull(Referee.vipname,'') RefereeName from VipCard ");

            // Robot cards are excluded. A card passes if its STypeID is an empty string, or if it
            // is non-zero and appears in the function's result. strWhere comes after the closing
            // parenthesis, so its conditions apply to both branches.
            strSql.Append(@"left join VipCardType on VipCard.VipCardTypeID = VipCardType.ModelID 
left join STypeModel on STypeModel.STypeID=VipCardType.STypeID
 left join VipCard Referee on VipCard.RefereeID=Referee.ModelID where VipCard.Robot=0 and ( VipCard.STypeID='' or (isnull(VipCard.STypeID,0)<>0 and isnull(VipCard.STypeID,'0') in (select ModelID from [dbo].[FsCY_Out_STypeUA1_S]('" + sTypeIDSql + "'," + cardTypeSql + "," + cardZTSql + ")) ) )" + strWhere);

            Dictionary<string, object> otherParameter = new Dictionary<string, object>();
            // A pageSize of 0 sets isPage to false. pageIndex and pageSize are passed through
            // unchanged either way.
            otherParameter.Add("isPage", (pageSize == 0 ? false : true));
            otherParameter.Add("currentPageIndex", pageIndex);
            otherParameter.Add("pageSize", pageSize);
            return SQLiteHelper.Query(CreateSQLiteConnection(DbName), strSql.ToString(), dt, otherParameter);
        }

        public override DataTable GetTodaySaleInfo(GetSaleTopDataListRootObject model)
        {
            // Copy works on a separate table, so blanking RowID and deleting rows below leave
            // GetList's result untouched.
            DataTable result = GetList(model.DbName, model.STypeID, model.BeginDate, model.EndDate, "All_SaleMoney").Copy();
            foreach (DataRow dataRow in result.Rows)
            {
                dataRow["RowID"] = "";
            }
            if (result.Rows.Count > 0)
            {
                for (int num = 0; num < result.Rows.Count; num++)
                {
                    // Rows whose sale amount differs from the first row's are deleted, and
                    // AcceptChanges then removes them. For example, amounts 900, 900, 750 leave
                    // the two 900 rows. Row 0 always matches itself, so it is never deleted.
                    if (Convert.ToDecimal(result.Rows[num]["All_SaleMoney"]).ToString() != Convert.ToDecimal(result.Rows[0]["All_SaleMoney"]).ToString())
                    {
                        result.Rows[num].Delete();
                    }
                }
                result.AcceptChanges();
            }
            DataTable list2 = GetList(model.DbName, model.STypeID, model.BeginDate, model.EndDate, "ADD_UsedAmount").Copy();
            foreach (DataRow dataRow in list2.Rows)
            {
                dataRow["RowID"] = "";
            }
            if (list2.Rows.Count > 0)
            {
                for (int num = 0; num < list2.Rows.Count; num++)
                {
                    // The same tie filter runs on the used-amount list. Its row 0 is never
                    // deleted, so it is the row imported below.
                    if (Convert.ToDecimal(list2.Rows[num]["ADD_UsedAmount"]).ToString() != Convert.ToDecimal(list2.Rows[0]["ADD_UsedAmount"]).ToString())
                    {
                        list2.Rows[num].Delete();
                    }
                }
            }
            if (list2.Rows.Count > 0)
            {
                // At most one used-amount row joins the result, appended after the tied sale rows.
                result.ImportRow(list2.Rows[0]);
            }
            return result;
        }

    }


 }
