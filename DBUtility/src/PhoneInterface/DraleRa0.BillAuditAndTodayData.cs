/*
 * Runs this edition's bill-audit lookup, bill-note list and today's sales query against the
 * database that DataBases.GetDataBase picks for the given name. IsAudit binds values as
 * SqlParameter objects. LookBTypeNote and TodayDataa build SQL by string concatenation and pass
 * each caller value through SqlValue, which doubles single quotes. TodayDataa fills a temp table,
 * #Import, from several sources in one batch, so its statements have to run together in one call.
 * VipCardRecharge throws on every call and UpdatePTypeInfo returns a fixed code.
 */
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0: BasePhoneInterface
    {
        /// <summary>
        /// Returns true exactly when XSpxSaleSKhd holds a row with both this BillNumberId and this
        /// STypeID_.
        /// </summary>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType, string AudExplain)
        {
            bool flag = false;
            IDataParameter[] pars = new IDataParameter[4];
            pars[0] = new SqlParameter("@OperatorId", OperatorId);
            pars[1] = new SqlParameter("@BillNumberId", BillNumberId);
            pars[2] = new SqlParameter("@BillType", BillType);
            pars[3] = new SqlParameter("@STypeID_", STypeID_);
            // All four parameters are sent with the command, but the query text only uses
            // @BillNumberId and @STypeID_.
            if (SqlHelper.Exists(DataBases.GetDataBase(DbName), "select 1 from XSpxSaleSKhd where BillNumberId=@BillNumberId and STypeID_=@STypeID_", pars))
            {
                flag = true;
            }
            else 
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Adds one filter for each non-empty field. For example, BTypeID B1 and BillType 11 give "
        /// and BTypeID_='B1' and BillType='11'". Empty fields leave that column unfiltered.
        /// </summary>
        public override DataTable LookBTypeNote(LookBTypeNoteRootObject m)
        {
            DataTable dt = PublicDataTable.GetTable();
            string strBillType = "";
            if (!string.IsNullOrEmpty(m.BTypeID))
            {
                strBillType = string.Concat(" and BTypeID_='", SqlValue(m.BTypeID), "'");
            }
            if (!string.IsNullOrEmpty(m.BillType))
            {
                strBillType = string.Concat(strBillType, " and BillType='", SqlValue(m.BillType), "'");
            }
            // The date range is added whenever BeginDate is set, and EndDate is not checked
            // separately. Both compare the yyyy-mm-dd text from style 23, so both ends are
            // inclusive.
            if (!string.IsNullOrEmpty(m.BeginDate))
            {
                string[] ArrStr = { strBillType, " and convert(varchar(10),BillDate,23)>='", SqlValue(m.BeginDate), "' and convert(varchar(10),BillDate,23)<='", SqlValue(m.EndDate), "'" };
                strBillType = string.Concat(ArrStr);
            }
            if (!string.IsNullOrEmpty(m.BillNumberId))
            {
                strBillType = string.Concat(strBillType, " and BillNumberId='", SqlValue(m.BillNumberId), "'");
            }
            if (!string.IsNullOrEmpty(m.ETypeID))
            {
                strBillType = string.Concat(strBillType, " and ETypeID_='", SqlValue(m.ETypeID), "'");
            }
            // The where 1=1 lets every filter start with " and". The outer select puts constant
            // Model and tabKey columns and billCode cast to varchar(50) ahead of all the original
            // columns.
            string str2 = string.Concat("select '寄售消售' as Model,'M5' tabKey,billtype, cast(billCode as varchar(50)) billCode,* from (select * from XSpxSaleSKhd where 1=1", strBillType, " )c");
            return DataBases.GetDataBase(m.DbName).SQLToTable(str2, dt);
        }
        public override DataTable TodayDataa(TodayDataaRootObject UPback)
        {
            StringBuilder sb_cm = new StringBuilder();
            string ETypeIds = string.Empty;
            // ETypeIds is pasted directly after "in", so it must already be a bracketed SQL list
            // text such as ('E1','E2').
            ETypeIds = BaseInfo.GetETypeIdsByLoginIdList(this, "17110738134802699324", UPback.LoginId);
            StringBuilder list_cm = sb_cm;
            // select into creates #Import from this first source's columns. Every later insert
            // must supply the same seven columns in the same order, with djfl running from 0 to 4
            // by source.
            list_cm.AppendLine("select A.BillCode,convert(varchar(10),A.BillDate,120) 日期,A.TotalQty 数量,A.TotalMoney 金额,'零售单' as billtype,'PosSK' as billmodel,0 as djfl into #Import");
            list_cm.AppendLine("from xspxsaleskhd A");
            list_cm.AppendLine("where A.PosFlag=0");
            // Dates are compared as yyyy-mm-dd text with between, so callers need to pass
            // Startdatetime and Enddatetime in that form for the text order to match the date
            // order.
            string[] ArrStr = { " and convert(varchar(10),BillDate,23) between '", SqlValue(UPback.Startdatetime), "' and '", SqlValue(UPback.Enddatetime), "'" };
            list_cm.AppendLine(string.Concat(ArrStr));
            list_cm.AppendLine("insert into #Import select A.BillCode,convert(varchar(10),A.BillDate,120),A.TotalQty,A.TotalMoney,'退货','PosSK',1 from XSpxInventorySK A");
            string[] strArray2 = { "where A.ETypeID_ in ", ETypeIds, " and convert(varchar(10),A.BillDate,23) between '", SqlValue(UPback.Startdatetime), "' and '", SqlValue(UPback.Enddatetime), "' and A.PosFlag=0" };
            list_cm.AppendLine(string.Concat(strArray2));
            list_cm.AppendLine("insert into #Import select A.BillCode,convert(varchar(10),A.BillDate,120),A.TotalQty,A.TotalMoney,'交班','PosZJ',2 from FromPosZjLS A");
            string[] strArray3 = { "where A.OperatorId in ", ETypeIds, " and convert(varchar(10),BillDate,23) between '", SqlValue(UPback.Startdatetime), "' and '", SqlValue(UPback.Enddatetime), "' and A.StockState=0" };
            list_cm.AppendLine(string.Concat(strArray3));
            // Daily-close rows and consignment rows are joined by union all and go in as one
            // insert.
            list_cm.AppendLine("insert into #Import select A.BillCode,convert(varchar(10),A.BillDate,120),A.TotalQty,A.TotalMoney,'日结','PosRJ',3");
            list_cm.AppendLine("from FromPosLS A where A.PosFlag=0");
            string[] strArray4 = { " and convert(varchar(10),BillDate,23) between '", SqlValue(UPback.Startdatetime), "' and '", SqlValue(UPback.Enddatetime), "' and isnull(A.TotalMoney,0)<>0" };
            list_cm.AppendLine(string.Concat(strArray4));
            list_cm.AppendLine("union all");
            list_cm.AppendLine("select A.BillCode,convert(varchar(10),A.BillDate,120),A.TotalQty,A.TotalMoney,'寄售','PosJS',4 from FromPosPOS A");
            string[] strArray5 = { "where A.SaleETypeID_ in ", ETypeIds, " and convert(varchar(10),BillDate,23) between '", SqlValue(UPback.Startdatetime), "' and '", SqlValue(UPback.Enddatetime), "' and A.PosFlag=1" };
            list_cm.AppendLine(string.Concat(strArray5));
            // Every row gains a DataType constant, a fresh newid() as keys and audit 0, and is
            // filtered on 日期 against the same range again. Tables[0] below is this select, because
            // the into and insert statements return no result set.
            list_cm.AppendLine("select *,'零售' DataType,newid() as keys,0 audit from #Import");
            string[] strArray6 = { "where 日期 between '", SqlValue(UPback.Startdatetime), "' and '", SqlValue(UPback.Enddatetime), "' order by 日期,BillCode" };
            list_cm.AppendLine(string.Concat(strArray6));
            return DataBases.GetDataBase(UPback.DbName).SQLToDataSet(list_cm.ToString()).Tables[0];
        }
        public override string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            // Throws an Exception with no message on every call, so no card is recharged.
            throw new Exception();
        }
        public override string UpdatePTypeInfo(PTypeRootObject UPback)
        {
            // Returns the fixed text "-2" without touching the database.
            return "-2";
        }
        private static string SqlValue(string value)
        {
            // Example: a'b becomes a''b. Null stays null, and string.Concat treats null as empty,
            // so a null field turns into '' inside the SQL.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
