using System;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data;
namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : DBUtility.WEBEditionName.BaseWEBEditionName
    {
#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        /// <summary>
        /// 添加促销商品
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="ptypeid"></param>
        /// <param name="price"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public int InsertPromotionPtype(string billNumberID, string ptypeid, string price, string DBName, string UnitID)
        {
            string[] fields = new string[5];
            fields[0] = "1";
            fields[1] = EscapeSqlLiteral(ptypeid);
            fields[2] = "1";
            fields[3] = EscapeSqlLiteral(UnitID);
            fields[4] = "true";
            string fieldData = string.Concat(fields);
            System.Data.DataTable counts = _ado.ExecDataTable(_mySql._DbContext(DBName), fieldData);
            string DiscountRate = string.Empty;
            string RetailPrice = string.Empty;
            if (counts.Rows.Count > 0)
            {
                DiscountRate = counts.Rows[0]["DiscountRate"].ToString();
                RetailPrice = counts.Rows[0]["RetailPrice"].ToString();
            }
            string sql = "insert into Erp_PromotionBillPtype( BillNumberID, PType, PTypeID, UnitID,Price, Number,NumberA,RetailPrice, PTypecoding, PTypename, Ptypespecs,SynchronousName,SynchronousGroup ) SELECT @billNumberID,@Ptype,bpt.Id,@unitId,@price,@number,@numberA,RetailPrice=@RetailPrice,bpt.Typecoding,bpt.Typename,bpt.Specs,'admin','1' FROM dbo.Base_Ptype AS bpt WHERE bpt.Id=@ptypeid";
            object[] p = new object[8];
            p[0] = EscapeSqlLiteral(billNumberID);
            p[1] = EscapeSqlLiteral(price);
            p[2] = DiscountRate;
            p[3] = RetailPrice;
            p[4] = "";
            p[5] = EscapeSqlLiteral(ptypeid);
            p[6] = 2;
            DateTime now = DateTime.Now;
            p[7] = now.ToString();
            sql = string.Format(sql, p);
            return _ado.ExecuteSql(_mySql._DbContext(DBName), sql);

        }
        /// <summary>
        /// 判断是否存在促销的BType视图
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool CreatePromoBtype(string DBName)
        {
            #region
            StringBuilder sb = new StringBuilder();
            string sql = "select name FROM SysObjects WHERE Type='V' AND name='Promo_Btype'";
            sql = _ado.GetSingle(_mySql._DbContext(DBName), sql).ToString();
            if (sql.Equals("Promo_Btype"))
            {
                return true;
            }
            else
            {
                sb = new StringBuilder();
                sb.Append("CREATE VIEW Promo_Btype AS ");
                sb.Append(" SELECT Bt.Id  ");
                sb.Append(" ,Bt.DtypeId AS DtypeID");
                sb.Append(" , Bt.Password");
                sb.Append(" , Bt.Typecoding AS Typecoding ");
                sb.Append(" , Bt.Typename AS Typename ");
                sb.Append(" , Bt.Poudrage ");
                sb.Append(" , Bt.trueman");
                sb.Append(" , Bt.stamp");
                sb.Append(" , Bt.Linkman ");
                sb.Append(" , Bt.Tel");
                sb.Append(" , Bt.Fox");
                sb.Append(" , Bt.Mobile ");
                sb.Append(" , Bt.Typeclass ");
                sb.Append(" , Bt.Salesman ");
                sb.Append(" , Bt.Remarks");
                sb.Append(" , Bt.Quitdate ");
                sb.Append(" , Bt.Disabled ");
                sb.Append(" , Bt.Opcode");
                sb.Append(" , Bt.OpOperator ");
                sb.Append(" , Bt.Title");
                sb.Append(" , Bt.ValueAll");
                sb.Append(" , Bt.Erp_Add_1");
                sb.Append(" , Bt.Erp_Add_2");
                sb.Append(" , Bt.Erp_Add_3 ");
                sb.Append(" , Bt.Erp_Add_4");
                sb.Append(" , Bt.Erp_Add_5");
                sb.Append(" , Bt.BusinessScope");
                sb.Append(" , Bt.BusinessLines");
                sb.Append(" , Bt.CompanyIdOfBtype");
                sb.Append(" , Bt.AmountCeiling");
                sb.Append(" , Bt.Birthday");
                sb.Append(" , Bt.SkinType");
                sb.Append(" , Bt.HelpCode");
                sb.Append(" , Bt.FaceCode");
                sb.Append(" , uu.AreaName AS UserName ");
                sb.Append(" , Bj.AreaName AS Place ");
                sb.Append(" , case when Bt.Typename='醫院'  THEN '醫院'  else '客戶' end BtypeType ");
                sb.Append(" FROM  dbo.Base_AreaPublicData ");
                sb.Append(" AS uu RIGHT OUTER JOIN dbo.Base_AreaPublicData ");
                sb.Append(" AS Bj RIGHT OUTER JOIN Base_Btype Bt ");
                sb.Append(" ON Bj.Id = Bt.BtypePlace ON uu.Id = Bt.BtypeUser ");
                _ado.ExecuteSql(_mySql._DbContext(DBName), sb.ToString());
                return true;
            }
            #endregion
        }
        public override DataTable GetPromoRule(string ptypeId, string btypeid, string strDateLD, string endDateLD, string strDateCX, string endDateCX, string name, int pageSize, int page, ref int counts, string DBName)
        {
            string sqlWhere = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId) == true)
            {
                sqlWhere += string.Format(" and PTypeID='{0}'", EscapeSqlLiteral(ptypeId));
            }
            if (!string.IsNullOrEmpty(strDateLD) == true)
            {
                sqlWhere += string.Format(" AND DateX>='{0}'", EscapeSqlLiteral(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD) == true)
            {
                sqlWhere += string.Format(" AND DateX<='{0}'", EscapeSqlLiteral(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX) == true)
            {
                sqlWhere += string.Format(" AND DateXs>='{0}'", EscapeSqlLiteral(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX) == true)
            {
                sqlWhere += string.Format(" AND DateXs<='{0}'", EscapeSqlLiteral(endDateCX));
            }
            if (!string.IsNullOrEmpty(name) == true)
            {
                sqlWhere += string.Format(" AND (BTypeName like '%{1}%' or WeShallNone like '%{1}%')", btypeid, EscapeSqlLiteral(name));
            }
            string sql = _mySql.PgingCountSql("IV_PromoRule", sqlWhere, page + 1, page + pageSize);
            string count = string.Format(" SELECT COUNT(0)AS iCount FROM IV_PromoRule WHERE 1=1 {0}", sqlWhere);
            counts = (int)_ado.GetSingle(_mySql._DbContext(DBName), count);
            return _ado.ExecDataTable(_mySql._DbContext(DBName), sql);
        }
        /// <summary>
        /// 获取最大单号
        /// </summary>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            string sql = string.Format("select MAX(dbo.Erp_PromotionBill.BillNumber) AS BillNumber from dbo.Erp_PromotionBill where Erp_PromotionBill.PBType='{0}' ", EscapeSqlLiteral(type));
            return _ado.ExecDataTable(_mySql._DbContext(DBName), sql);
        }
        /// <summary>
        /// 查询促销单的单头
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            bool a = CreatePromoBtype(DBName);
            if (string.IsNullOrEmpty(btypeid) == false)
            {
                bool ba = SameDepartment(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            string sql = string.Format("select * from (SELECT ROW_NUMBER() OVER ( ORDER BY  Promo_Btype.BtypeType,Promo_Btype.Id)AS rownumber, Promo_Btype.* from Promo_Btype  join Erp_PromotionBill on Erp_PromotionBill.KeyID=Promo_Btype.Id  where Erp_PromotionBill.PID='{2}' ) as temp_row where rownumber >= {0} and rownumber <= {1}", page + 1, page + pagesize, EscapeSqlLiteral(billNid), EscapeSqlLiteral(BillType), EscapeSqlLiteral(TypeUseruuID));
            string countSql = string.Format("SELECT COUNT(0)AS iCount FROM Promo_Btype JOIN Erp_PromotionBill ON Erp_PromotionBill.KeyID=Promo_Btype.Id where Erp_PromotionBill.PID='{0}' ", EscapeSqlLiteral(billNid), EscapeSqlLiteral(BillType), EscapeSqlLiteral(TypeUseruuID));
            count = (int)_ado.GetSingle(_mySql._DbContext(DBName), countSql);
            return _ado.ExecDataTable(_mySql._DbContext(DBName), sql);
        }


        /// <summary>
        /// 判断是否存在促销的Stock视图
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool CreatPromoStock(string DBName)
        {
            #region
            StringBuilder sb = new StringBuilder();
            string sql = "select name FROM SysObjects WHERE Type='V' AND name='Promo_Stock'";
            sql = _ado.GetSingle(_mySql._DbContext(DBName), sql).ToString();
            if (sql.Equals("Promo_Stock"))
            {
                return true;
            }
            else
            {
                sb = new StringBuilder();
                sb.Append("CREATE VIEW Promo_Stock AS ");
                sb.Append("SELECT ZG.Stock_Ptype.PTypeID  ");
                sb.Append(",ZG.Base_Ptype.Typecoding as  PTname ");
                sb.Append(",ZG.Base_Ptype.Typename  ");
                sb.Append(",ZG.Base_Ptype.Specs ");
                sb.Append(",ZG.Base_Ptype.Encode ");
                sb.Append(",sum(ZG.Stock_Ptype.sumQuantity ) as Stock ");
                sb.Append(",IEP.ValidityPeriod as Shelflife ");
                sb.Append(",YJQ.Surplus_ ");
                sb.Append(",YJQ.endtime, ");
                sb.Append(" YJQ.BatchNo ");
                sb.Append(" FROM ZG.Stock_Ptype Left JOIN ZG.Base_Ptype ON ZG.Stock_Ptype.PTypeID = ZG.Base_Ptype.Id ");
                sb.Append(" left join ZG.IS_EffectivePeriod IEP on IEP.PTypeID =  Base_Ptype.Id ");
                sb.Append(" left outer join ");
                sb.Append("(select ");
                sb.Append("MaxQuantity-SumQuantity as Surplus_,");
                sb.Append("Stock_Ptype.Id,");
                sb.Append("PTypeID,");
                sb.Append("FabulousDate as endtime,");
                sb.Append("Stock_Ptype.BatchNo  FROM ZG.Stock_Ptype  ");
                sb.Append(" INNER JOIN ZG.FabulousDateManage ON ZG.Stock_Ptype.BatchNo = ZG.FabulousDateManage.BatchNo)  ");
                sb.Append("as YJQ ON YJQ.PTypeID = Stock_Ptype.PTypeID  ");
                sb.Append("group by ");
                sb.Append("Stock_Ptype.PTypeID");
                sb.Append(",Base_Ptype.Typecoding ");
                sb.Append(",Base_Ptype.Typename ");
                sb.Append(",Base_Ptype.Specs ");
                sb.Append(",Base_Ptype.Encode");
                sb.Append(",IEP.ValidityPeriod ");
                sb.Append(",YJQ.Surplus_ ");
                sb.Append(" ,YJQ.endtime");
                sb.Append(",YJQ.BatchNo");
                int count = (_ado.ExecuteSql(_mySql._DbContext(DBName), sb.ToString()));
                return true;
            }
            #endregion
        }
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            bool a = CreatPromoStock(DBName);
            if (string.IsNullOrEmpty(btypeid) == false)
            {
                bool ba = SameDepartment(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            string sql = string.Format(" select * from (SELECT ROW_NUMBER() OVER ( ORDER BY Promo_Stock.PTypeID)AS rownumber, Promo_Stock.* from Promo_Stock join Erp_PromotionBillPtype on Erp_PromotionBillPtype.PTypeID=Promo_Stock.PTypeID  where Erp_PromotionBillPtype.ContraryID='{2}') as temp_row where temp_row.rownumber  >= {0} and temp_row.rownumber <= {1}  ", page + 1, page + pagesize, EscapeSqlLiteral(billNid), EscapeSqlLiteral(BillType), EscapeSqlLiteral(TypeUseruuID));
            string countSql = string.Format(" SELECT COUNT(0)AS iCount FROM  dbo.Promo_Stock JOIN Erp_PromotionBillPtype ON Erp_PromotionBillPtype.PTypeID = Promo_Stock.PTypeID where Erp_PromotionBillPtype.ContraryID='{0}' ", EscapeSqlLiteral(billNid), EscapeSqlLiteral(BillType), EscapeSqlLiteral(TypeUseruuID));
            count = (int)_ado.GetSingle(_mySql._DbContext(DBName), countSql);
            return _ado.ExecDataTable(_mySql._DbContext(DBName), sql);
        }
    }
}
