/*
 * Overrides abstract members of BaseWEBEditionName, most of them by creating a new instance of
 * another edition class on each call and returning its result unchanged. Ref arguments pass
 * through, so counts, totals and other out values come from that class, and no state is kept
 * between calls. AddPtypeGroupSet writes through this class's own EditionExecuteEach. Private
 * helpers and static fields serve the other partial files of the class: some build connections or
 * contexts from DBName, some parse or format values, and some return their input or a new Guid.
 * Three public Bool* members return the result of the promotion-table creators.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using static Model.Web_Query;
using static Model.WltKhtModel;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one:
    /// each runs the same member of the sibling named above it.
    /// After them: AddPtypeGroupSet on this edition's own table, and the helpers the
    /// edition's own pieces call.
    /// </summary>
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetPromoRule_List(string BillNumberID, string DBName)
        {
            // The BillNumberID passes through unchanged. This class adds no checking or quoting of
            // it, and a new provider is created on each of the five GetPromoRule* calls.
            return new WebEditionQueryProvider().GetPromoRule_List(BillNumberID, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetPromoRulePtype(string BillNumberID, string DBName)
        {
            return new WebEditionQueryProvider().GetPromoRulePtype(BillNumberID, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetPromoRuleBtype( string BillNumberID, string DBName)
        {
            return new WebEditionQueryProvider().GetPromoRuleBtype(BillNumberID, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetPromoRuleStock(string BillNumberID, string DBName)
        {
            return new WebEditionQueryProvider().GetPromoRuleStock(BillNumberID, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetPromoRuleEmployee(string BillNumberID, string DBName)
        {
            return new WebEditionQueryProvider().GetPromoRuleEmployee(BillNumberID, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBelratorEmployeeTable(BelratorSelector model, ref int count, string DBName)
        {
            // count is passed by ref, so the total set by WebEditionQueryProvider is what this
            // method's caller receives.
            return new WebEditionQueryProvider().GetBelratorEmployeeTable(model, ref count, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBelratorStockTable(BelratorSelector model, ref int count, string DBName)
        {
            // Same pattern as the employee selector: the model and ref count pass straight through
            // to a fresh provider.
            return new WebEditionQueryProvider().GetBelratorStockTable(model, ref count, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorBtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            // Of the four Belrator*Table members, only the Btype selector goes to PunchListQuery.
            // Changing that class affects this selector and not the other three.
            return new PunchListQuery().GetBelratorBtypeTable(model, ref count, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBelratorPtypeTable(Model.Web_Query.BelratorSelector model, ref int count, string DBName)
        {
            // The fully qualified Model.Web_Query.BelratorSelector is the same type as the
            // BelratorSelector used by the sibling selectors, brought in by the static using.
            return new WebEditionQueryProvider().GetBelratorPtypeTable(model, ref count, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override bool ImportCMPeriodPromotionData(string staDate, string endDate, string btypeids, string LoginId, string DBName)
        {
            // The dates and btypeids are passed as text without parsing. The bool comes straight
            // from ElvaRex_3.
            return new ElvaRex_3().ImportCMPeriodPromotionData(staDate, endDate, btypeids, LoginId, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetDepartmentSelect(string DBName)
        {
            return new WebEditionQueryProvider().GetDepartmentSelect(DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetImagesZipFromBtype(string where, string DBName)
        {
            // The where text from the caller reaches the provider as is. This method adds nothing
            // to it.
            return new WebEditionQueryProvider().GetImagesZipFromBtype(where, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBelratorWorkBenchUnfinishedBody(Model.Web_Query.WorkBenchUnfinishedBody wufb, ref int count, int page, int pageSize, string DBName)
        {
            // page and pageSize come after ref count here, and the same order is kept in the call.
            return new WebEditionQueryProvider().GetBelratorWorkBenchUnfinishedBody(wufb, ref count, page, pageSize, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBelratorWorkBenchUnfinishedIndex(Model.Web_Query.WorkBenchUnfinishedIndex wufi, ref int count, int page, int pageSize, string DBName)
        {
            // Same argument order as the unfinished-body member, with the index model in place of
            // the body model.
            return new WebEditionQueryProvider().GetBelratorWorkBenchUnfinishedIndex(wufi, ref count, page, pageSize, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorCarLoadBillBody(string billid, string DBName = null)
        {
            // When a caller omits DBName, the default null is what PunchListQuery receives.
            return new PunchListQuery().GetBelratorCarLoadBillBody(billid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyDetailExcel(string billid, string DBName)
        {
            return new IxreDex_12_0().GetBelratorCarLoadBillBodyDetailExcel(billid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorCarLoadBillIndex(Model.Web_Query.Query_CarLoadBillIndex clbi, int page, int pageSize, ref int count, string DBName = null)
        {
            // DBName defaults to null, and the call keeps the order clbi, page, pageSize, ref
            // count.
            return new PunchListQuery().GetBelratorCarLoadBillIndex(clbi, page, pageSize, ref count, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetDlySaleAndBakDlyOrder(string billtype, string vchcode, string DBName, string dispatchBillType)
        {
            // The four strings are positional, so swapping billtype and vchcode at a call site
            // compiles but queries different data.
            return new PunchListQuery().GetDlySaleAndBakDlyOrder(billtype, vchcode, DBName, dispatchBillType);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetDlySaleAndBakDlyOrderN(string where, string DBName, string dispatchBillType)
        {
            // The N variant goes to ElvaRex_3 with a where text, while GetDlySaleAndBakDlyOrder
            // goes to PunchListQuery with a bill type and code.
            return new ElvaRex_3().GetDlySaleAndBakDlyOrderN(where, DBName, dispatchBillType);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetStockSelectN(string DBName, string stypeId)
        {
            // GetStockSelectN takes (DBName, stypeId) but GetStockSelect takes (STypeID, DBName),
            // so the two orders differ even though both are plain strings.
            return new PunchListQuery().GetStockSelectN(DBName, stypeId);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetStockSelect(string STypeID, string DBName)
        {
            return new PunchListQuery().GetStockSelect(STypeID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetTodayBillTotalWithMapSubmit(string btypeid, string DBName, string submitDate)
        {
            return new IxreDex_12_0().GetTodayBillTotalWithMapSubmit(btypeid, DBName, submitDate);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBtypeSelect(string DBName = null)
        {
            // The parameterless call forwards a null DBName to PunchListQuery.
            return new PunchListQuery().GetBtypeSelect(DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBtypeSelectN(string DBName = null)
        {
            // Same null default as GetBtypeSelect, routed to the N member of PunchListQuery.
            return new PunchListQuery().GetBtypeSelectN(DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int GetTypeIDByUserCode(string busercode, string logincode, string fullname, string DBName)
        {
            // Returns the int id from PunchListQuery. All four string arguments are positional.
            return new PunchListQuery().GetTypeIDByUserCode(busercode, logincode, fullname, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override int GetNumByBUserCode(string busercode, string DBName)
        {
            return new WebEditionQueryProvider().GetNumByBUserCode(busercode, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetAccountList(string sql,string beginDate,string endDate,string DBName)
        {
            // The sql text comes from the caller and is forwarded unchanged along with the two
            // dates.
            return new IxreDex_12_0().GetAccountList(sql, beginDate, endDate, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetWLTCustomersTreeList(String DBName, string TypeID)
        {
            return new WebEditionQueryProvider().GetWLTCustomersTreeList(DBName, TypeID);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string begindate, string enddate, string fullname, string tel, string address, string lodeid, string btypeclass, string levelid, string bfbegindate, string bfenddate, string beginVisitOfMonth, string endVisitOfMonth, string areaID, string etypeID, string DBName)
        {
            // All nineteen text filters are positional strings, so a swapped argument compiles
            // silently. Only page, pagesize and ref count are typed differently.
            return new ElvaRex_3().GetCustomersInfo(page, pagesize, ref count, typeid, leveal, begindate, enddate, fullname, tel, address, lodeid, btypeclass, levelid, bfbegindate, bfenddate, beginVisitOfMonth, endVisitOfMonth, areaID, etypeID, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override int SaveLatLong(string Lat, string Long, string typeid, String DBName)
        {
            // SaveLatLong takes Lat before Long, while GetAddressResolution below takes Longitude
            // before Latitude. Keep each order at call sites.
            return new WebEditionQueryProvider().SaveLatLong(Lat, Long, typeid, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            return new WebEditionQueryProvider().GetAddressResolution(btypeid, Longitude, Latitude, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBtypeSelect(string fullNameOrUserCode, string parid, ref int count, int page, int pageSize, string DBName)
        {
            // This paged overload goes to WebEditionQueryProvider, while the DBName-only overload
            // goes to PunchListQuery.
            return new WebEditionQueryProvider().GetBtypeSelect(fullNameOrUserCode, parid, ref count, page, pageSize, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int ifExistLodeName(string lodeName, string lodecode, string DBName)
        {
            return new IxreDex_12_0().ifExistLodeName(lodeName, lodecode, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            // count is passed by ref, and the type text passes through unchanged.
            return new PunchListQuery().GetBelratorUser(page, pagesize, ref count, type, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // Paged through PunchListQuery, and the total comes back through ref count.
            return new PunchListQuery().GetData(page, pagesize, ref count, loginid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            return new PunchListQuery().DelJurisdiction(num, rightid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            return new PunchListQuery().DelCallPlanning(billid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string billid, string DBName)
        {
            return new PunchListQuery().GetCallPlanningDetailList(page, pagesize, ref count, billid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            return new PunchListQuery().DelCallPlanningCustomer(billid, customerid, num, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            // sort is passed by ref, so any value PunchListQuery sets reaches the caller.
            return new PunchListQuery().GetEmBaiCusPlanById(billid, ref sort, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            // UpdateGetRegisterID and SaveRegSoftware share a 13-parameter all-string signature,
            // and the order is kept exactly in both calls.
            return new IxreDex_12_0().UpdateGetRegisterID(Cusercode, Company, Sheng, Shi, RegisterType, Person, Tel, Usercount, Payfor, banben, id, virtualname, DbName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            return new IxreDex_12_0().SaveRegSoftware(Cusercode, Company, Sheng, Shi, RegisterType, Person, Tel, Usercount, Payfor, banben, id, virtualname, DbName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            return new IxreDex_12_0().GetRegisterIDIstop(virtualname, DbName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            // Here type, uniqueid and pcid come first and Usercount follows Tel, unlike the two
            // registration members above.
            return new IxreDex_12_0().UpdateRegisterData(type, uniqueid, pcid, Cusercode, Company, Sheng, Shi, Person, Tel, Usercount, PayFor, banben, virualname, DbName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            return new PunchListQuery().GetExcelData(loginId, cusname, nub, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            return new IxreDex_12_0().DelSimpleCallPlanning(billid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            return new IxreDex_12_0().GetSimpleCallPlanningDetailList(billid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            return new IxreDex_12_0().GetNewSimpleCallPlanningList(billid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int DelPersonData(string LoginID, string DBName)
        {
            return new IxreDex_12_0().DelPersonData(LoginID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            // DBName comes first here, before lonLat.
            return new IxreDex_12_0().UpdateLatitudeLongitude(DBName, lonLat);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            // Eleven positional strings precede DBName. A swapped time argument compiles without
            // error.
            return new IxreDex_12_0().SaveAttendanceData(KaoqinWeeks, KaoqinBeginTime, KaoqinEndTime, KaoqinLAteTime, KaoqinLAteTime2, KaoqinoverTime, KaoqinoverTime2, Kaoqincompanyaddress, kaoqincompanylat, Kaoqinrange, ifPhoto, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return new WebEditionQueryProvider().ImportWaysOfGivingData(LoginId, staDate, endDate1, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            return new IxreDex_12_0().CheckCusPtypeAlarmSet(btypeid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            return new IxreDex_12_0().DelCusPtypeAlarmSet(btypeid, billnumberid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            // Both field values and the type pass through unchanged to IxreDex_12_0.
            return new IxreDex_12_0().UpdatePtypeAlarmSetValue(btypeid, fieldValue, fieldValue2, type, billnumberid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override string GetHttpPtypeSaleNum(string btypeid, string staDate, string endDate, string DBName)
        {
            return new PunchListQuery().GetHttpPtypeSaleNum(btypeid, staDate, endDate, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override System.Data.DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            // pagesize comes before page here, the reverse of the WorkBench members, and ref count
            // follows them.
            return new IxreDex_12_0().GetSaleReportPriceList(stardate, enddate, userid, btypeId, pagesize, page, ref count, DbName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool IsCheckReport(string billid, string DbName)
        {
            return new IxreDex_12_0().IsCheckReport(billid, DbName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetLinesPtypeBySome(string DbName, string line, string loginUser, string submitDate)
        {
            // GetLinesPtypeBySome takes line before loginUser, while GetCompleteDegree below takes
            // loginUser before line.
            return new IxreDex_12_0().GetLinesPtypeBySome(DbName, line, loginUser, submitDate);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string GetCompleteDegree(string DBName, string loginUser, string line, string submitDate)
        {
            // Returns the string from IxreDex_12_0, with loginUser before line as in its own
            // signature.
            return new IxreDex_12_0().GetCompleteDegree(DBName, loginUser, line, submitDate);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetPhotoSummaryDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            // Paged: page, pageSize and ref count pass through in that order.
            return new ElvaRex_3().GetPhotoSummaryDataList(pagetype, beginDate, endDate, btypeID, imgType, userID, page, pageSize, ref count, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetPhotoDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            // Same arguments as GetPhotoSummaryDataList, to the list member of ElvaRex_3.
            return new ElvaRex_3().GetPhotoDataList(pagetype, beginDate, endDate, btypeID, imgType, userID, page, pageSize, ref count, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetPhotoUrl(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, string billID, string DBName)
        {
            // Not paged. billID replaces the paging arguments.
            return new ElvaRex_3().GetPhotoUrl(pagetype, beginDate, endDate, btypeID, imgType, userID, billID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCustomerVisitData(string searchData, string cusData, string areaData, string levelData, string visitPersonData, string stateData, int page, int pageSize, ref int count, string DBName, ref DataTable dataTable, string loginid, string SysType)
        {
            // Two ref arguments pass through. count takes the total, and dataTable may be replaced
            // by IxreDex_12_0, so the caller's variable can point to a different table afterwards.
            return new IxreDex_12_0().GetCustomerVisitData(searchData, cusData, areaData, levelData, visitPersonData, stateData, page, pageSize, ref count, DBName, ref dataTable, loginid, SysType);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorCarLoadSourceBillBody(string carLoadBillID, string DBName)
        {
            return new PunchListQuery().GetBelratorCarLoadSourceBillBody(carLoadBillID, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetCarLoadBillInfoExcel(string carloadbillid, string DBName)
        {
            return new PunchListQuery().GetCarLoadBillInfoExcel(carloadbillid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string InsertIntoCLSBS(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight)
        {
            // This member takes no DBName. Every value, including priority and rowNum, passes
            // straight through.
            return new IxreDex_12_0().InsertIntoCLSBS(billType, accountBill, billID, guid, priority, rowNum, volume, weight);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string InsertIntoCLSBSN(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight, string loginid)
        {
            // Same as InsertIntoCLSBS plus loginid as the last argument.
            return new IxreDex_12_0().InsertIntoCLSBSN(billType, accountBill, billID, guid, priority, rowNum, volume, weight, loginid);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCarLoadLode(string billType, string billID, string DBName)
        {
            return new IxreDex_12_0().GetCarLoadLode(billType, billID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillTypeID(string BillID, string BillType, ref string BillTypeID, string DBName)
        {
            // BillTypeID is passed by ref, so the caller receives the value IxreDex_12_0 sets
            // alongside the returned table.
            return new IxreDex_12_0().GetBelratorCarLoadBillTypeID(BillID, BillType, ref BillTypeID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCarLoadSourceBillStatusInfo(string CarLoadBillID, string DBName)
        {
            return new IxreDex_12_0().GetCarLoadSourceBillStatusInfo(CarLoadBillID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCarLoadMapBtypeTableSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, int page, int pageSize, string DBName)
        {
            // The paged table summary returns one page with the total in ref count.
            return new IxreDex_12_0().GetCarLoadMapBtypeTableSummary(clbs, DispatchBillType, ref count, page, pageSize, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCarLoadMapBtypeListSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, string DBName)
        {
            // The list summary has no page arguments but still returns a total through ref count.
            return new IxreDex_12_0().GetCarLoadMapBtypeListSummary(clbs, DispatchBillType, ref count, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            // total is passed by ref. type and carLoadBillID pass through unchanged.
            return new IxreDex_12_0().GetBelratorCarLoadBillBodyPrint(type, carLoadBillID, page, pageSize, ref total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyDetailPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            // Same arguments as the print member above, routed to its detail counterpart.
            return new IxreDex_12_0().GetBelratorCarLoadBillBodyDetailPrint(type, carLoadBillID, page, pageSize, ref total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool SetBelrator_StockExtendInfo(SetBelrator_StockExtendInfoModel data, string DBName)
        {
            return new WebEditionQueryProvider().SetBelrator_StockExtendInfo(data, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetLatitudeAndLongitude(string KtypeID, string DBName)
        {
            return new IxreDex_12_0().GetLatitudeAndLongitude(KtypeID, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetNoLngLatBillList(GetNoLngLatBillListModel data, ref int Total, string DBName)
        {
            // Total is passed by ref, and the model object is handed over as the same instance.
            return new ElvaRex_3().GetNoLngLatBillList(data, ref Total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCarLoadBillIndexSortInfo(string BillID, string DBName)
        {
            return new IxreDex_12_0().GetCarLoadBillIndexSortInfo(BillID, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetKtypeSelect(string STypeID, string DBName)
        {
            return new WebEditionQueryProvider().GetKtypeSelect(STypeID, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetWltQuariMexByBuyOrderGathering(string ktypeID, string stypeID, ref int total, int page, int pageSize, string DBName)
        {
            // The argument order ktypeID, stypeID, ref total, page, pageSize is kept.
            return new ElvaRex_3().GetWltQuariMexByBuyOrderGathering(ktypeID, stypeID, ref total, page, pageSize, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override bool SaveStockSituationData(string PtypeID, string DBName)
        {
            return new PunchListQuery().SaveStockSituationData(PtypeID, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool DeletePtypeAllTag(string PtypeID, string DBName)
        {
            return new WebEditionQueryProvider().DeletePtypeAllTag(PtypeID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool SaveKhtPtypeImage(List<FileData> FileList, string PtypeID, string DBName)
        {
            // The same List instance is handed over, so any change IxreDex_12_0 makes to it is
            // visible to the caller.
            return new IxreDex_12_0().SaveKhtPtypeImage(FileList, PtypeID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string GetKhtPtypeImage(string PtypeID, string DBName)
        {
            return new IxreDex_12_0().GetKhtPtypeImage(PtypeID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetKhtPtypeUnit(string PtypeID, string DBName)
        {
            return new IxreDex_12_0().GetKhtPtypeUnit(PtypeID, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override int JudgeHaveSameBtypeName(string SysID, string BtypeName, string DBName)
        {
            // Returns the int from WebEditionQueryProvider. SysID and BtypeName are positional.
            return new WebEditionQueryProvider().JudgeHaveSameBtypeName(SysID, BtypeName, DBName);
        }

        /// <summary>
        /// Adds the products commodityBtypeid (comma-separated ids) to product group ptypeid in
        /// Ptype_Groupset (PtypeID, SetID, Del), the table its GetPtypeGroupSet and DelPtypeGroupSet use; a pair already there is skipped. True when a row was added.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            // The insert and its NOT EXISTS guard are a single statement, so a pair already
            // present inserts zero rows, and new rows get Del = 0. The text refers to @Group and
            // @Item, and ptypeid and commodityBtypeid are handed to EditionExecuteEach alongside
            // it.
            return EditionExecuteEach(DBName, "insert into Ptype_Groupset(PtypeID, SetID, Del) select @Group, @Item, 0"
                + " where not exists(select 1 from Ptype_Groupset where PtypeID=@Group and SetID=@Item)", ptypeid, commodityBtypeid);
        }

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>The edition's table-name prefix of the account set; the rule is not in this repository.</summary>
        private string GetPrefix(string DBName)
        {
            return NotInRepository.Text("ERPA8Top_98_3.GetPrefix");
        }

        /// <summary>The account set's working-mode value ("脱机模式" or other); its source is not in this repository.</summary>
        private string GetConnectionStringValue(string DBName)
        {
            return NotInRepository.Text("ERPA8Top_98_3.GetConnectionStringValue");
        }

        /// <summary>Whether the day (yyyyMMdd) is a rest day of the account set's calendar; the SQL is not in this repository.</summary>
        private bool IsATD4(string sday, string DBName)
        {
            return NotInRepository.Value<bool>("ERPA8Top_98_3.IsATD4");
        }

        private int ProductSearch(string InCode, string remark1, string remark2, string DBName, string remark3)
        {
            return NotInRepository.Value<int>("ERPA8Top_98_3.ProductSearch");
        }

        private int SupplierSearch(string InCode, string remark4, string DBName)
        {
            return NotInRepository.Value<int>("ERPA8Top_98_3.SupplierSearch");
        }

        private int ProductSearchStore(string InCode, string remark5, string DBName)
        {
            return NotInRepository.Value<int>("ERPA8Top_98_3.ProductSearchStore");
        }

        private int SupplierSearchStore(string InCode, string remark6, string DBName)
        {
            return NotInRepository.Value<int>("ERPA8Top_98_3.SupplierSearchStore");
        }

        /// <summary>The latest bill code of today for a bill type; the SQL is not in this repository.</summary>
        private DataTable GetCurDateMaxBillCode(string billType, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetCurDateMaxBillCode");
        }

        /// <summary>A new promotion order id.</summary>
        private string SaveMasterPromotionOrder()
        {
            // Each call gives a fresh Guid in the default format (36 characters with hyphens).
            // Nothing is written to the database.
            return Guid.NewGuid().ToString();
        }

        private bool SameDepartment(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("ERPA8Top_98_3.SameDepartment");
        }

        /// <summary>The bill type related to a transfer bill type; the mapping is not in this repository.</summary>
        private string GetTransferIn(string billType, string DBName)
        {
            return NotInRepository.Text("ERPA8Top_98_3.GetTransferIn");
        }

        /// <summary>A helper whose queries return all result tables of a batch.</summary>
        private EditionTables GetDBHelper(string DBName)
        {
            // A new EditionTables is created on each call, so no helper instance is shared between
            // queries.
            return new EditionTables(DBName);
        }

        /// <summary>The user id behind a login id; the SQL is not in this repository.</summary>
        private object GetUserID(string DBName, string YHID)
        {
            return NotInRepository.Value<object>("ERPA8Top_98_3.GetUserID");
        }

        /// <summary>The connection string of the account set (the first argument names the database kind, one server serves all).</summary>
        private string GetConnectionStr(string kind, string DBName)
        {
            // Resolves by DBName through DbConnectionProvider.Resolve, the same call GetConnection
            // makes, so both helpers give the same string for one DBName.
            return DbConnectionProvider.Resolve(DBName);
        }

        private bool IsA7(string dataOrderType)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.IsA7");
        }

        private bool IsA7Ckd(string dataOrderType)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.IsA7Ckd");
        }

        private bool IsA8Sale(string dataOrderType)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.IsA8Sale");
        }

        /// <summary>A where fragment of the order query; its rule (what the two numbers select) is not in this repository.</summary>
        private string stWhere(bool use, string alias, string field, string value, string op, string billNostr, int first, int second, object billNo)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.stWhere");
        }

        /// <summary>The number in the text; 0 for null, empty or no number.</summary>
        private double NullToDouble(string value)
        {
            double d;
            // Uses the invariant culture with Float style. " -2.5 " gives -2.5 and "1.5e3" gives
            // 1500, but "1,234" fails because Float allows no thousands separator, so it gives 0.
            return double.TryParse((value ?? "").Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0d;
        }

        private DataTable GetRightInfoSelectList_SXM(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_SXM");
        }

        private DataTable GetRightInfoSelectList_PIN(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_PIN");
        }

        private DataTable GetRightInfoSelectList_BYM(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_BYM");
        }

        private DataTable GetRightInfoSelectList_BCAT(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_BCAT");
        }

        private DataTable GetRightInfoSelectList_BCOD(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_BCOD");
        }

        private DataTable GetRightInfoSelectList_EMP(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_EMP");
        }

        private DataTable GetRightInfoSelectList_DET(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_DET");
        }

        /// <summary>The rows as read: no conversion rule for them is in this repository.</summary>
        private DataTable Reserialization(DataTable table)
        {
            // The same instance comes back, so changes to the result also change the table passed
            // in.
            return table;
        }

        private DbContext GetDbContext(string DBName)
        {
            // Same call as BuildContext: each call creates a new DbContext for DBName.
            return DbContext.Create(DBName);
        }

        /// <summary>SQL text by its key; the texts are not in this repository.</summary>
        private string CmdText(string key)
        {
            return NotInRepository.Text("ERPA8Top_98_3.CmdText(" + key + ")");
        }

        private string Convert_Time(ref DateTime time, string format)
        {
            // "datetime" maps to yyyy-MM-dd HH:mm:ss, and any other text is used as a .NET format,
            // with null giving the general format. The ':' in a custom format is the current
            // culture's time separator. time is passed by ref but is not changed.
            return time.ToString(format == "datetime" ? "yyyy-MM-dd HH:mm:ss" : format);
        }

        /// <summary>The database the attendance pieces run on: the account set itself.</summary>
        private string ReturnDBName(string DBName)
        {
            // Returns the name unchanged, so attendance code runs on the same account set as the
            // caller.
            return DBName;
        }

        private int AccessMySql(string DBName, string sql)
        {
            // Returns whatever Ado.Exec returns for the statement, which is sent as given.
            return Ado.Exec(DBName, sql);
        }

        private DataSet AccessSql_Read(string DBName, string sql)
        {
            // Returns the DataSet from Ado.Set, with every table of the batch.
            return Ado.Set(DBName, sql);
        }

        /// <summary>
        /// Static readonly, so it is created once when the class's statics are initialised and
        /// shared by all instances.
        /// </summary>
        private static readonly EditionConnections _mySql = new EditionConnections();

        /// <summary>
        /// Like _mySql, a single shared instance for all instances of the class.
        /// </summary>
        private static readonly EditionSqlRunner _ado = new EditionSqlRunner();

        /// <summary>A context on the account set.</summary>
        private DbContext BuildContext(string DBName)
        {
            return DbContext.Create(DBName);
        }

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>The connection string of the account set.</summary>
        private string GetConnection(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>
        /// Both properties are getters, so each read asks NotInRepository.Text again and nothing is
        /// cached.
        /// </summary>
        private static class _businessSQLCommon
        {
            public static string GetFieldValueByMaxId { get { return NotInRepository.Text("ERPA8Top_98_3._businessSQLCommon.GetFieldValueByMaxId"); } }

            public static string GetGraspPayData { get { return NotInRepository.Text("ERPA8Top_98_3._businessSQLCommon.GetGraspPayData"); } }
        }

        #endregion

        #region the promotion tables InsertIntoPromo makes sure of (customer, stock, goods list: the same checks GetPromoBtype, GetPromoStock and the goods list run)

        /// <summary>
        /// Returns the bool from CreatePromoBtype as is.
        /// </summary>
        public bool Boolmarkdown(string DBName)
        {
            return CreatePromoBtype(DBName);
        }

        public bool BoolUntitledFW(string DBName)
        {
            // Returns the bool from CreatPromoStock unchanged.
            return CreatPromoStock(DBName);
        }

        public bool BoolPtomoLengthClass(string DBName)
        {
            // Returns the bool from CreatePromoPtype_List unchanged.
            return CreatePromoPtype_List(DBName);
        }

        #endregion

        /// <summary>The promotion text every sale-bill row gets (F_Promotion); how it is made is not in this repository.</summary>
        private object GetPromoList()
        {
            return NotInRepository.Value<object>("ERPA8Top_98_3.GetPromoList");
        }
    }
}
