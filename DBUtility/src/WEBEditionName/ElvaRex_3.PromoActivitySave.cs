/*
 * Copies a promotion bill's condition rows into the saved promotion tables, checks whether a
 * customer appears among a promotion's stocked cards, turns a cycle code into time text, and
 * writes gift display rows. The four Save methods each run one INSERT…SELECT keyed by bill number.
 * They stamp the copied rows with the current time, the bill type and the giver ID. SavePromoStock
 * must run before SavePromoRule_list and InsertGift, because both read the ERPV3II10_PromoStock
 * rows it writes for the same bill. Every call opens its connection through ERPSqlConnction with
 * the given account set name.
 */
using Model;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 98 版本客户活动数据约束/保存
    /// 确保客户完成满足活动数据
    /// </summary>
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        #region  保存活动所有一箱赠( 客户包含一箱才可以领取赠送一件 顶一箱 )

        #region 保存库存码
        /// <summary>
        /// 保存库存码
        /// </summary>
        /// <param name="billNumberId">单号</param>
        /// <param name="DBName">业务账套</param>
        /// <param name="billType">单据类型 A-赠送；B-返券；C-返现</param>
        /// <param name="TypeuseruuID">明细赠送人ID</param>
        /// <returns></returns>
        public bool SavePromoStock(string billNumberId, string DBName, string billType, string TypeuseruuID)
        {

            // One PromoStock row is written for each ERPV3II10_PromoConditionStock row of this
            // bill, keeping its BillCardStockUuID. The bill number, time, type and giver come from
            // the parameters.
            string sql = @"Insert into ERPV3II10_PromoStock(BillNumberID,SheetDate, BillCardStockUuID,billType,TypeuseruuID)
                    Select @BillNumberID as BillNumberID,@SheetDate as SheetDate,BillCardStockUuID,@billType as billType,@TypeuseruuID  From ERPV3II10_PromoConditionStock Where BillNumberID=@BillNumberID";
            var c = new[] {
                   new SqlParameter("@BillNumberID",billNumberId ),
                   new SqlParameter("@SheetDate", DateTime.Now),
                   new SqlParameter("@billType", billType),
                   new SqlParameter("@TypeuseruuID", TypeuseruuID)
                  };
            var data = DbHelperSQL.ExecuteSql(DbHelperSQL.ERPSqlConnction(DBName), sql, c);
            // True only when at least one row was inserted; a bill with no condition stock rows
            // returns false and writes nothing.
            return data > 0;
        }
       #endregion

        #region 保存活动业绩品牌
        /// <summary>
        /// 保存活动业绩品牌
        /// </summary>
        /// <param name="billNumberID">单号</param>
        /// <param name="DBName">业务账套</param>
        /// <param name="billType">单据类型 A-赠送；B-返券；C-返现</param>
        /// <param name="TypeuseruuID">明细赠送人ID</param>
        /// <returns></returns>
        public bool SavePromoBtype(string billNumberID, string DBName, string billType, string TypeuseruuID)
        {
            // Same pattern as SavePromoStock, copying IITradeUUID from
            // ERPV3II10_PromoConditionBtype for this bill into the saved business-type table.
            var sql = @"Insert into ERPV3II10_PromoBusinessType(billNumberID,SheetDate,IITradeUUID,billType,TypeuseruuID)
                  Select @billNumberID as BillNumberID,@SheetDate as SheetDate,IITradeUUID,@billType as billType,  @TypeuseruuID From ERPV3II10_PromoConditionBtype 
                      Where billNumberID=@billNumberID ";

            var c = new[] {
                      new SqlParameter("@billNumberID",billNumberID ),
                      new SqlParameter("@SheetDate", DateTime.Now),
                      new SqlParameter("@billType", billType),
                      new SqlParameter("@TypeuseruuID", TypeuseruuID)
                  };
            var data = DbHelperSQL.ExecuteSql(DbHelperSQL.ERPSqlConnction(DBName), sql, c);
            // False when the bill has no business-type condition rows.
            return data > 0;
        }
        #endregion

        #region  保存活动员工
        /// <summary>
        /// 保存活动员工
        /// </summary>
        /// <param name="billNumberID">单号</param>
        /// <param name="DBName">业务账套</param>
        /// <param name="billType">单据类型 A-赠送；B-返券；C-返现</param>
        /// <param name="TypeuseruuID">明细赠送人ID</param>
        /// <returns></returns>

        public bool SavePromoEmploee(string billNumberID, string DBName, string billType, string TypeuseruuID)
        {
            // Copies each EmpUUID of the bill's employee condition rows, one saved row per
            // condition row.
            var sql = @"Insert into ERPV3II10_PromoEmploee(billNumberID,SheetDate,EmpUUID,billType,TypeuseruuID)
                          Select @billNumberID as BillNumberID,@SheetDate as SheetDate,EmpUUID,@billType as billType,@TypeuseruuID From ERPV3II10_PromoConditionEmploee 
                      Where billNumberID=@billNumberID ";
            var c = new[] {
                       new SqlParameter("@billNumberID",billNumberID ),
                       new SqlParameter("@SheetDate", DateTime.Now),
                       new SqlParameter("@billType", billType),
                       new SqlParameter("@TypeuseruuID", TypeuseruuID)
                  };
            var data = DbHelperSQL.ExecuteSql(DbHelperSQL.ERPSqlConnction(DBName), sql, c);
            return data > 0;
        }
        #endregion

        #region 保存活动商品
        /// <summary>
        /// 保存活动商品
        /// </summary>
        /// <param name="billNumberID">单号</param>
        /// <param name="DBName">业务账套</param>
        /// <param name="billType">单据类型 A-赠送；B-返券；C-返现</param>
        /// <param name="TypeuseruuID">明细赠送人ID</param>
        /// <returns></returns>
        public bool SavePromoRule_list(string billNumberID, string DBName, string billType, string TypeuseruuID)
        {
            // Inserts one row per discount condition row of the bill, carrying only the bill
            // number, time, type and giver. PromoWork is filled by the update below.
            string sql = @"Insert into ERPV3II10_PromoRule_List(billNumberID,SheetDate,billType,TypeuseruuID)
                   Select @billNumberID as BillNumberID,@SheetDate as SheetDate,@billType as billType,@TypeuseruuID From ERPV3II10_PromoConditionWithDiscounts  Where billNumberID=@billNumberID ";
            var c = new[] {
                       new SqlParameter("@billNumberID",billNumberID ),
                       new SqlParameter("@SheetDate", DateTime.Now),
                       new SqlParameter("@billType", billType),
                       new SqlParameter("@TypeuseruuID", TypeuseruuID)
                  };
            var data = DbHelperSQL.ExecuteSql(DbHelperSQL.ERPSqlConnction(DBName), sql, c);
            // Sums Work per bill, trade and product over the discount condition rows whose stock
            // card is already in PromoStock for this bill, then writes that sum into PromoWork. A
            // saved row matches a sum when any one of bill number, trade or product is equal. If
            // SavePromoStock has not run for the bill, no condition row passes the EXISTS filter
            // and the left join sets PromoWork to NULL.
            string updateSql = @"update a set a.PromoWork= b.PromoWork 
                            from  ERPV3II10_PromoRule_List a
                          left join ( select  g.BillNumberID, g.IITradeUUID,g.ProdUUID ,sum( g.Work) as PromoWork from ERPV3II10_PromoConditionWithDiscounts as g
                          where exists(select uiid from ERPV3II10_PromoStock as h where h.BillCardStockUuID=g.BillCardStockUuID and h.BillNumberID=@BillNumberID)
                                 group by g.BillNumberID, g.IITradeUUID,g.ProdUUID ) as b on a.BillNumberID=b.BillNumberID or 
                                 a.IITradeUUID=b.IITradeUUID  or
                                  a.ProdUuid=b.ProdUUID
                        where a.BillNumberID=@BillNumberID ";
            // The update runs only after the insert added rows, so a bill with no discount
            // conditions touches nothing.
            if (data > 0)
            {
                c = new[] {
                           new SqlParameter("@BillNumberID",billNumberID)
                       };
                DbHelperSQL.ExecuteSql(DbHelperSQL.ERPSqlConnction(DBName), updateSql, c);

            }
            // The result reflects the insert alone; the update's row count is not used.
            return data > 0;

        }
        #endregion

        #region 校验客户是否满足活动
        /// <summary>
        /// 校验客户是否满足活动
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // First branch: phone numbers from card-type mappings joined to stocked cards, limited
            // to CustomerSign 3 and to the given imie value.
            string ERPsql = @" select Telephone    FROM  ERPV3II10_PromoStock  as a left join PromoCardType2IIUser as b   on a.BillCardStockUuID=b.BillCardStockUuID    where CustomerSign= 3 and Telephone=@imie";
            // The UNION adds matching Recarccode values from smallFlow rows linked by card UUID,
            // so a match in either source counts.
            ERPsql += @"    union    select recArcCode  FROM  ERPV3II10_PromoStock  as a left join smallFlow  as d on a.BillCardStockUuID=d.BillCardUuID where Recarccode=@imie";
            // Returns true when ExecuteSql's result for the combined query is one or more.
            return DbHelperSQL.ExecuteSql(DbHelperSQL.ERPSqlConnction(DbName), ERPsql, new SqlParameter("@imie", imie)) >= 1;


        }
        #endregion

        #region 转换 时间段
        /// <summary>
        /// 获取当前的时间段 赠送起始
        /// </summary>
        /// <param name="cycle"></param>
        /// <returns></returns>
        private string GetPromoCycle(string cycle)
        {
            // Each letter of cycle is tested on its own, so input order does not matter and text
            // is appended in the fixed order C, D, Z, Y, A, B, E, F. A null cycle throws on the
            // first Contains.
            string result = string.Empty;
            if (cycle.Contains('C'))
            {
                // C sets the date part; the D branch appends to it.
                result = "2000-01-01";
            }
            if (cycle.Contains('D'))
            {
                result += " " + "00:00:00";
            }
            // Z, Y, A, B, E and F each append a time followed by a semicolon. For example, "ZB"
            // builds " 00:00:00; 10:00:00;".
            if (cycle.Contains('Z'))
            {
                result += " " + "00:00:00" + ";";
            }
            if (cycle.Contains('Y'))
            {
                result += " " + "02:00:00" + ";";
            }
            if (cycle.Contains('A'))
            {
                result += " " + "04:00:00" + ";";
            }
            if (cycle.Contains('B'))
            {
                result += " " + "10:00:00" + ";";
            }
            if (cycle.Contains('E'))
            {
                result += " " + "16:00:00" + ";";
            }
            if (cycle.Contains('F'))
            {
                result += " " + "20:00:00" + ";";
            }
            // Removes the final character. In the "ZB" example this is the trailing semicolon,
            // giving " 00:00:00; 10:00:00"; an empty result is returned unchanged.
            if (!string.IsNullOrEmpty(result)) result = result.Substring(0, result.Length - 1);
            return result;
        }
        #endregion

        #region 保存代金券
        /// <summary>
        /// 保存代金券
        /// </summary>
        /// <param name="BillNumberID">单号</param>
        /// <param name="DBName">账套</param>
        /// <returns></returns>
        private int InsertGift(string BillNumberID, string DBName)
        {
            // Reads every stocked card saved for this bill; each row yields one gift display row.
            string ERPsql = @"Select a.*  FROM ERPV3II10_PromoStock as a  where BillNumberID=@BillNumberID";
            var parms = new[] { new SqlParameter("@BillNumberID", BillNumberID) };
            var dt = DbHelperSQL.Query(DbHelperSQL.ERPSqlConnction(DBName), ERPsql, parms).Tables[0];
            string Iso = string.Empty;
            string Iso2 = string.Empty;
            string photo = string.Empty;
            if (dt.Rows.Count > 0)
            {
                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    // Column index 1 of the stock row is taken as the card stock key used by both
                    // lookups below.
                    Iso = dt.Rows[k][1].ToString();
                    ERPsql = @"Select *   from ERPV3II10_PromoGift where BillCardStockUuID=@BillCardStockUuID";
                    var dt2 = DbHelperSQL.Query(DbHelperSQL.ERPSqlConnction(DBName), ERPsql, new SqlParameter("@BillCardStockUuID", Iso)).Tables[0];
                    // When gift rows exist, the first gift row's first two columns become Iso2 and
                    // the photo.
                    if (dt2.Rows.Count > 0)
                    {
                        Iso2 = dt2.Rows[0][0].ToString();
                        photo = dt2.Rows[0][1].ToString();
                    }
                    ERPsql = @"Select *   from PromoCardType2IIUser where BillCardStockUuID=@BillCardStockUuID";
                    // Telephone and CustomerSign come from the first mapping row for the card.
                    var dt3 = DbHelperSQL.Query(DbHelperSQL.ERPSqlConnction(DBName), ERPsql, new SqlParameter("@BillCardStockUuID", Iso)).Tables[0];
                    ERPsql = @"Insert  into ERPV3II08_PromoShowStock2IIUUID(BillNumberID,BillCardStockUuID,Telephone,CustomerSign,TypeuseruuID,Iso2,Photo,AltaID,AltaDate,AltaComputer)
                      values(@BillNumberID,@BillCardStockUuID,@Telephone,@CustomerSign,@TypeuseruuID,@Iso2,@Photo,'',@AltaDate,@AltaComputer)";
                    // AltaID is written as an empty literal in the SQL and AltaComputer is bound
                    // to an empty string; AltaDate is the current time.
                    parms = new[] {
                           new SqlParameter("@BillNumberID", BillNumberID),
                           new SqlParameter("@BillCardStockUuID", Iso),
                           new SqlParameter("@Telephone", dt3.Rows[0]["Telephone"].ToString()),
                           new SqlParameter("@CustomerSign", dt3.Rows[0]["CustomerSign"].ToString()),
                           new SqlParameter("@TypeuseruuID", dt.Rows[k]["TypeuseruuID"].ToString()),
                           new SqlParameter("@Iso2", Iso2),
                           new SqlParameter("@Photo", photo),
                           new SqlParameter("@AltaDate", DateTime.Now),
                           new SqlParameter("@AltaComputer", "")
                       };
                    // Every row except the last is inserted inside the loop. The last row's
                    // parameters stay in parms for the final call below.
                    if (k < dt.Rows.Count - 1) DbHelperSQL.ExecuteSql(DbHelperSQL.ERPSqlConnction(DBName), ERPsql, parms);

                }
            }
            // Inserts the last stock row and returns that single insert's affected-row count, not
            // a total over all rows.
            return DbHelperSQL.ExecuteSql(DbHelperSQL.ERPSqlConnction(DBName), ERPsql, parms);
        }
        #endregion
        #endregion
    }
}
