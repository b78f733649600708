/*
 * Writes and reads promotion data in the account set named by DBName. Period promotions and gift
 * promotions are single-row inserts or updates keyed by BillNid. Promotion-policy bills live in
 * WLT_HttpBill, and their product lines live in WLT_HttpPromoPtype. Product lines are first
 * collected per user with an empty BillNid, by single picks or by importing a customer's sales,
 * and are edited there in price, quantity and comment. Saving a bill then stamps those lines with
 * the bill number, so a line's BillNid equals its bill's BillNumberID, and deleting or copying a
 * bill finds its lines by that value. Every statement runs through EditionExecute, EditionScalar
 * or EditionPage with parameters from EditionParam.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The promotion members that the first commit implemented in no edition (see
    /// BaseWEBEditionName.Written2.cs): period promotions and gifts (WLT_PeriodPromotion,
    /// WLT_PromoGive) and the promotion-policy bills (WLT_HttpBill with their products in
    /// WLT_HttpPromoPtype, where a user's products wait with an empty billNid until the bill is
    /// saved).
    /// </summary>
    public abstract partial class BaseWEBEditionName
    {
        #region period promotions and gifts

        private static SqlParameter[] EditionPeriodParams(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string billType, string TypeUseruuID, string PtypeData)
        {
            return new[]
            {
                EditionParam("@Checked", check), EditionParam("@StartDate", pmStartDate), EditionParam("@EndDate", pmEndDate),
                EditionParam("@StartDateName", strdatename), EditionParam("@EndDateName", enddatename), EditionParam("@BFullName", txtbfullname),
                EditionParam("@Remark", rsRemark), EditionParam("@BillNid", billNid), EditionParam("@BillNumberID", billnumberId),
                EditionParam("@LoginID", loginid), EditionParam("@BillType", billType), EditionParam("@TypeUseruuID", TypeUseruuID),
                EditionParam("@PtypeData", PtypeData)
            };
        }

        protected bool EditionAddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName, string billType, string TypeUseruuID, string PtypeData)
        {
            return EditionExecute(DBName, "insert into WLT_PeriodPromotion(BillNid,BillNumberID,Checked,StartDate,EndDate,StartDateName,EndDateName,BFullName,Remark,LoginID,BillType,TypeUseruuID,PtypeData,CreateDate)"
                + " values(@BillNid,@BillNumberID,@Checked,@StartDate,@EndDate,@StartDateName,@EndDateName,@BFullName,@Remark,@LoginID,@BillType,@TypeUseruuID,@PtypeData,@CreateDate)",
                EditionPeriodParams(check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, loginid, billType, TypeUseruuID, PtypeData)
                    .Concat(new[] { EditionParam("@CreateDate", DateTime.Now) }).ToArray()) > 0;
        }

        /// <summary>
        /// Rewrites every column except BillNid and CreateDate of the rows whose BillNid matches;
        /// no matching row gives 0 and so false, and prefixing PtypeData with "" binds an empty
        /// string in place of null.
        /// </summary>
        protected bool EditionEditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName, string billType, string TypeUseruuID, string PtypeData)
        {
            return EditionExecute(DBName, "update WLT_PeriodPromotion set BillNumberID=@BillNumberID,Checked=@Checked,StartDate=@StartDate,EndDate=@EndDate,StartDateName=@StartDateName,"
                + "EndDateName=@EndDateName,BFullName=@BFullName,Remark=@Remark,LoginID=@LoginID,BillType=@BillType,TypeUseruuID=@TypeUseruuID,PtypeData=@PtypeData where BillNid=@BillNid",
                EditionPeriodParams(check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, LoginId, billType, TypeUseruuID, "" + PtypeData)) > 0;
        }

        /// <summary>
        /// Builds the fifteen parameters shared by the gift insert and update; besides the
        /// period-promotion fields it carries SaleItem, SumQty and GiveQty and has no PtypeData.
        /// </summary>
        private static SqlParameter[] EditionGiveParams(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string saleitem, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string sumqty, string giveqty, string billType, string TypeUseruuID)
        {
            return new[]
            {
                EditionParam("@Checked", check), EditionParam("@StartDate", pmStartDate), EditionParam("@EndDate", pmEndDate),
                EditionParam("@StartDateName", strdatename), EditionParam("@EndDateName", enddatename), EditionParam("@SaleItem", saleitem),
                EditionParam("@BFullName", txtbfullname), EditionParam("@Remark", rsRemark), EditionParam("@BillNid", billNid),
                EditionParam("@BillNumberID", billnumberId), EditionParam("@LoginID", loginid), EditionParam("@SumQty", sumqty),
                EditionParam("@GiveQty", giveqty), EditionParam("@BillType", billType), EditionParam("@TypeUseruuID", TypeUseruuID)
            };
        }

        protected bool EditionAddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string saleitem, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName, string sumqty, string giveqty, string billType, string TypeUseruuID)
        {
            return EditionExecute(DBName, "insert into WLT_PromoGive(BillNid,BillNumberID,Checked,StartDate,EndDate,StartDateName,EndDateName,SaleItem,BFullName,Remark,LoginID,SumQty,GiveQty,BillType,TypeUseruuID,CreateDate)"
                + " values(@BillNid,@BillNumberID,@Checked,@StartDate,@EndDate,@StartDateName,@EndDateName,@SaleItem,@BFullName,@Remark,@LoginID,@SumQty,@GiveQty,@BillType,@TypeUseruuID,@CreateDate)",
                EditionGiveParams(check, pmStartDate, pmEndDate, strdatename, enddatename, saleitem, txtbfullname, rsRemark, billNid, billnumberId, loginid, sumqty, giveqty, billType, TypeUseruuID)
                    .Concat(new[] { EditionParam("@CreateDate", DateTime.Now) }).ToArray()) > 0;
        }

        /// <summary>
        /// Updates by BillNid and leaves CreateDate untouched; false when no gift row has that
        /// BillNid.
        /// </summary>
        protected bool EditionEditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string saleitem, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName, string sumqty, string giveqty, string billType, string TypeUseruuID)
        {
            return EditionExecute(DBName, "update WLT_PromoGive set BillNumberID=@BillNumberID,Checked=@Checked,StartDate=@StartDate,EndDate=@EndDate,StartDateName=@StartDateName,EndDateName=@EndDateName,"
                + "SaleItem=@SaleItem,BFullName=@BFullName,Remark=@Remark,LoginID=@LoginID,SumQty=@SumQty,GiveQty=@GiveQty,BillType=@BillType,TypeUseruuID=@TypeUseruuID where BillNid=@BillNid",
                EditionGiveParams(check, pmStartDate, pmEndDate, strdatename, enddatename, saleitem, txtbfullname, rsRemark, billNid, billnumberId, loginid, sumqty, giveqty, billType, TypeUseruuID)) > 0;
        }

        #endregion

        #region promotion-policy bills

        /// <summary>Creates WLT_HttpPromoPtype when the account set lacks it.</summary>
        protected bool EditionCreateHttpPromoPtype(string DBName)
        {
            // The object_id guard makes repeated calls harmless, so callers can run it before any
            // other use; BillNid defaults to '', the marker for lines not yet saved into a bill,
            // and the method reports true whatever EditionExecute returns.
            EditionExecute(DBName, "if object_id(N'WLT_HttpPromoPtype') is null create table WLT_HttpPromoPtype("
                + "ID int identity(1,1) primary key, BillNid nvarchar(50) not null default '', PtypeID nvarchar(50) not null, "
                + "Price decimal(18,4) null, Qty decimal(18,4) null, Comment nvarchar(200) null, TypeUseruuID nvarchar(50) not null)");
            return true;
        }

        /// <summary>Drops the products a user chose but did not save into a bill.</summary>
        protected bool EditionClearHttpPromoPtype(string DBName, string typeuseruuID)
        {
            // Only rows with BillNid '' are removed, so lines already stamped with a bill number
            // survive; the result is true even when nothing matched.
            EditionExecute(DBName, "delete from WLT_HttpPromoPtype where TypeUseruuID=@User and BillNid=''", EditionParam("@User", typeuseruuID));
            return true;
        }

        /// <summary>Adds product ptypeId to bill billNid (empty: the user's unsaved choice) once.</summary>
        protected bool EditionSaveHttpPtype(string ptypeId, string billNid, string DBName, string TypeuseruuID)
        {
            // The insert-select writes only when no row has the same bill, product and user, so
            // adding a product twice writes nothing and returns false; a null billNid is bound as
            // '' to match the unsaved marker.
            return EditionExecute(DBName, "insert into WLT_HttpPromoPtype(BillNid,PtypeID,TypeUseruuID) select @BillNid,@PtypeID,@User"
                + " where not exists(select 1 from WLT_HttpPromoPtype where BillNid=@BillNid and PtypeID=@PtypeID and TypeUseruuID=@User)",
                EditionParam("@BillNid", billNid ?? ""), EditionParam("@PtypeID", ptypeId), EditionParam("@User", TypeuseruuID)) > 0;
        }

        protected bool EditionDelHttpPtype(string typeid, string billnid, string DBName, string typeuseruuID)
        {
            // Deletes the line only within the given bill (null meaning the unsaved '' lines) and
            // user; false when no such line exists.
            return EditionExecute(DBName, "delete from WLT_HttpPromoPtype where PtypeID=@PtypeID and BillNid=@BillNid and TypeUseruuID=@User",
                EditionParam("@PtypeID", typeid), EditionParam("@BillNid", billnid ?? ""), EditionParam("@User", typeuseruuID)) > 0;
        }

        /// <summary>Sets price and quantity of all products of bill billNid.</summary>
        protected bool EditionSethttpPricQty(string price, string qty, string billNid, string DBName, string TypeuseruuID)
        {
            // Applies one price and one quantity to every line of that bill and user; an empty
            // string binds null instead of converting, and a non-numeric string makes
            // Convert.ToDecimal throw a FormatException before any SQL runs.
            return EditionExecute(DBName, "update WLT_HttpPromoPtype set Price=@Price,Qty=@Qty where BillNid=@BillNid and TypeUseruuID=@User",
                EditionParam("@Price", string.IsNullOrEmpty(price) ? null : (object)Convert.ToDecimal(price)),
                EditionParam("@Qty", string.IsNullOrEmpty(qty) ? null : (object)Convert.ToDecimal(qty)),
                EditionParam("@BillNid", billNid ?? ""), EditionParam("@User", TypeuseruuID)) > 0;
        }

        /// <summary>Sets one field (Price, Qty or Comment) of product tyepid of the user's products.</summary>
        protected bool EditionSetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName, string TypeUseruuID)
        {
            // Maps field case-insensitively onto one of three fixed column names, e.g. "qty"
            // becomes "Qty"; because the concatenated column text only ever comes from this array,
            // field itself never reaches the SQL.
            string column = new[] { "Price", "Qty", "Comment" }.FirstOrDefault(c => string.Equals(c, field, StringComparison.OrdinalIgnoreCase));
            // Any other field name returns false without touching the database.
            if (column == null)
                return false;
            // Comment is bound as the raw string, while Price and Qty become decimals, or null for
            // an empty value.
            object typed = column == "Comment" ? (object)value : (string.IsNullOrEmpty(value) ? null : (object)Convert.ToDecimal(value));
            // There is no BillNid condition, so the value is written to that product in all of the
            // user's lines, in saved bills as well as the unsaved ones.
            return EditionExecute(DBName, "update WLT_HttpPromoPtype set " + column + "=@Value where PtypeID=@PtypeID and TypeUseruuID=@User",
                EditionParam("@Value", typed), EditionParam("@PtypeID", tyepid), EditionParam("@User", TypeUseruuID)) > 0;
        }

        /// <summary>
        /// The products of bill billNid (with their names from ptype), rows page+1 ..
        /// page+pagesize; btypeid, when given, keeps the products that customer bought.
        /// </summary>
        protected DataTable EditionGetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string TypeuseruuID)
        {
            // Bill and user are always filtered; the list grows only when the customer filter adds
            // @BtypeID.
            List<SqlParameter> ps = new List<SqlParameter> { EditionParam("@BillNid", billNid ?? ""), EditionParam("@User", TypeuseruuID) };
            // The left join keeps lines whose PtypeID has no ptype row; they come back with null
            // UserCode and FullName.
            string source = "WLT_HttpPromoPtype h left join ptype p on p.typeId=h.PtypeID where h.BillNid=@BillNid and h.TypeUseruuID=@User";
            if (!string.IsNullOrEmpty(btypeid))
            {
                // Keeps only products that appear on any sale line of a sale to that customer,
                // with no date limit.
                source += " and h.PtypeID in (select d.GoodsGUID from VIEW_SaleD d join VIEW_Sale c on c.GUID=d.BillGUID where c.BtypeID=@BtypeID)";
                ps.Add(EditionParam("@BtypeID", btypeid));
            }
            // page is handed over unchanged in the offset position, unlike EditionGetHttpBillindex
            // which converts a 1-based page first; rows are ordered by the identity h.ID and count
            // is filled through ref.
            return EditionPage(DBName, "h.*, p.UserCode, p.FullName", source, "h.ID", page, pagesize, ref count, ps);
        }

        /// <summary>Gives the user's unsaved products to bill billNid.</summary>
        protected bool EditionSavePromoHttpPtpype(string billNid, string DBName, string typeuseruuID)
        {
            // Stamps every unsaved line of the user with billNid in one statement, so lines must
            // be collected before the bill is saved; returns true even if the user had no unsaved
            // lines.
            EditionExecute(DBName, "update WLT_HttpPromoPtype set BillNid=@BillNid where BillNid='' and TypeUseruuID=@User",
                EditionParam("@BillNid", billNid), EditionParam("@User", typeuseruuID));
            return true;
        }

        /// <summary>
        /// Adds to the user's unsaved products every product customer btypeid bought between
        /// staDate and endDate (sale lines VIEW_SaleD), with its sold quantity.
        /// </summary>
        protected bool EditionIntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName, string TypeUseruuID)
        {
            // Groups the customer's sale lines in the period by product and sums d.Number into
            // Qty; products already on this bill for this user are skipped by the not-in, so a
            // repeated import adds only new products and never raises existing quantities. For the
            // end bound, a value of at most 10 characters after trimming is taken as a plain date
            // and gets " 23:59:59" appended so the <= comparison includes that whole day; a longer
            // value with its own time is passed as given.
            EditionExecute(DBName, "insert into WLT_HttpPromoPtype(BillNid,PtypeID,Qty,TypeUseruuID) select @BillNid,d.GoodsGUID,sum(d.Number),@User"
                + " from VIEW_SaleD d join VIEW_Sale c on c.GUID=d.BillGUID where c.BtypeID=@BtypeID and c.billdate>=@Begin and c.billdate<=@End"
                + " and d.GoodsGUID not in (select PtypeID from WLT_HttpPromoPtype where BillNid=@BillNid and TypeUseruuID=@User) group by d.GoodsGUID",
                EditionParam("@BillNid", billNid ?? ""), EditionParam("@User", TypeUseruuID), EditionParam("@BtypeID", btypeid),
                EditionParam("@Begin", staDate), EditionParam("@End", (endDate ?? "").Trim().Length <= 10 ? (endDate ?? "").Trim() + " 23:59:59" : endDate));
            // Reports true even when no sales matched.
            return true;
        }

        /// <summary>Whether bill billnumberId exists with a customer.</summary>
        protected bool EditionBoolHttpBillBtype(string billnumberId, string DBName)
        {
            // isnull(BtypeID,'')<>'' counts only bills whose customer is neither null nor empty,
            // so a bill saved without a customer gives false.
            return Convert.ToInt32(EditionScalar(DBName, "select count(1) from WLT_HttpBill where BillNumberID=@BillNumberID and isnull(BtypeID,'')<>''",
                EditionParam("@BillNumberID", billnumberId))) > 0;
        }

        private static SqlParameter[] EditionHttpBillParams(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string TypeUseruuID)
        {
            return new[]
            {
                EditionParam("@BillNumberID", billnumberId), EditionParam("@BillName", httpBillName), EditionParam("@BtypeID", btypeid),
                EditionParam("@StartDate", staDate), EditionParam("@EndDate", endDate), EditionParam("@LoginID", LoginID),
                EditionParam("@TypeUseruuID", TypeUseruuID), EditionParam("@UpdateDate", DateTime.Now)
            };
        }

        /// <summary>Writes a new bill and gives it the user's unsaved products.</summary>
        protected bool EditionSaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName, string TypeUseruuID)
        {
            // BillNumberID is the value that later ties the product lines to this bill.
            bool written = EditionExecute(DBName, "insert into WLT_HttpBill(BillNumberID,BillName,BtypeID,StartDate,EndDate,LoginID,TypeUseruuID,CreateDate)"
                + " values(@BillNumberID,@BillName,@BtypeID,@StartDate,@EndDate,@LoginID,@TypeUseruuID,@UpdateDate)",
                EditionHttpBillParams(billnumberId, httpBillName, btypeid, staDate, endDate, LoginID, TypeUseruuID)) > 0;
            // The && short-circuits: the user's unsaved lines go to SavePromoHttpPtpype with the
            // bill number as BillNid only after the insert wrote a row, so a failed insert leaves
            // them unsaved.
            return written && SavePromoHttpPtpype(billnumberId, DBName, TypeUseruuID);
        }

        /// <summary>
        /// Updates the header by BillNumberID, then, like the add, hands the user's unsaved lines
        /// to the bill only when a row was updated; lines already on the bill stay as they are.
        /// </summary>
        protected bool EditionSaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName, string TypeUseruuID)
        {
            bool written = EditionExecute(DBName, "update WLT_HttpBill set BillName=@BillName,BtypeID=@BtypeID,StartDate=@StartDate,EndDate=@EndDate,LoginID=@LoginID,"
                + "TypeUseruuID=@TypeUseruuID,UpdateDate=@UpdateDate where BillNumberID=@BillNumberID",
                EditionHttpBillParams(billnumberId, httpBillName, btypeid, staDate, endDate, LoginID, TypeUseruuID)) > 0;
            return written && SavePromoHttpPtpype(billnumberId, DBName, TypeUseruuID);
        }

        protected bool EditionDelHttpBill(string billid, string DBName)
        {
            // Lines go first, matched by the same value the bill uses as BillNumberID; their count
            // is ignored, and the result reflects only whether the bill row was deleted.
            EditionExecute(DBName, "delete from WLT_HttpPromoPtype where BillNid=@BillID", EditionParam("@BillID", billid));
            return EditionExecute(DBName, "delete from WLT_HttpBill where BillNumberID=@BillID", EditionParam("@BillID", billid)) > 0;
        }

        /// <summary>Copies bill billNid with its products for customer btypeid under a new bill number.</summary>
        protected bool EditionCopyHttpbill(string btypeid, string billNid, string DBName)
        {
            // A fresh bill number from EditionNewId becomes both the new BillNumberID and the
            // BillNid of the copied lines.
            string newBill = EditionNewId();
            // Copies name, period, login and user from the source bill but sets the new customer
            // and a CreateDate of now.
            int rows = EditionExecute(DBName, "insert into WLT_HttpBill(BillNumberID,BillName,BtypeID,StartDate,EndDate,LoginID,TypeUseruuID,CreateDate)"
                + " select @NewBill,BillName,@BtypeID,StartDate,EndDate,LoginID,TypeUseruuID,@Now from WLT_HttpBill where BillNumberID=@BillNid",
                EditionParam("@NewBill", newBill), EditionParam("@BtypeID", btypeid), EditionParam("@Now", DateTime.Now), EditionParam("@BillNid", billNid));
            // No source bill means no header was written; returning here keeps lines from being
            // copied under a bill number that has no bill.
            if (rows == 0)
                return false;
            // Copies all lines with the source BillNid, of every user, keeping each line's
            // TypeUseruuID; true is returned even when there were none.
            EditionExecute(DBName, "insert into WLT_HttpPromoPtype(BillNid,PtypeID,Price,Qty,Comment,TypeUseruuID)"
                + " select @NewBill,PtypeID,Price,Qty,Comment,TypeUseruuID from WLT_HttpPromoPtype where BillNid=@BillNid",
                EditionParam("@NewBill", newBill), EditionParam("@BillNid", billNid));
            return true;
        }

        /// <summary>
        /// The bills (page counted from 1, newest first) of customer btypeid whose period meets
        /// date .. endate and whose name contains name.
        /// </summary>
        protected DataTable EditionGetHttpBillindex(string btypeid, string date, string endate, string name, int pageSize, int page, ref int count, string DBName)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            // 1=1 lets each optional filter be appended with a leading and.
            string where = " where 1=1";
            if (!string.IsNullOrEmpty(btypeid)) { where += " and BtypeID=@BtypeID"; ps.Add(EditionParam("@BtypeID", btypeid)); }
            // date and endate select bills whose period overlaps the range: a bill ending before
            // date or starting after endate is excluded, and either bound also works alone.
            if (!string.IsNullOrEmpty(date)) { where += " and EndDate>=@Begin"; ps.Add(EditionParam("@Begin", date)); }
            if (!string.IsNullOrEmpty(endate)) { where += " and StartDate<=@End"; ps.Add(EditionParam("@End", endate)); }
            // The trimmed name is wrapped in % for a substring match; % or _ typed by the user
            // still act as LIKE wildcards.
            if (!string.IsNullOrEmpty(name)) { where += " and BillName like @Name"; ps.Add(EditionParam("@Name", "%" + name.Trim() + "%")); }
            // Turns the 1-based page into a row offset: page 3 with pageSize 20 gives (3-1)*20 =
            // 40, and page 0 or a negative page is treated as 1 and gives 0.
            return EditionPage(DBName, "*", "WLT_HttpBill" + where, "CreateDate desc", (Math.Max(page, 1) - 1) * pageSize, pageSize, ref count, ps);
        }

        #endregion
    }
}
