using System;
using System.Collections.Generic;
using System.Data;
using Model;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one:
    /// each runs the same member of the sibling named above it.
    /// </summary>
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetPromoRule_List(string BillNumberID, string DBName)
        {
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
            return new WebEditionQueryProvider().GetBelratorEmployeeTable(model, ref count, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBelratorStockTable(BelratorSelector model, ref int count, string DBName)
        {
            return new WebEditionQueryProvider().GetBelratorStockTable(model, ref count, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorBtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            return new PunchListQuery().GetBelratorBtypeTable(model, ref count, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBelratorPtypeTable(Model.Web_Query.BelratorSelector model, ref int count, string DBName)
        {
            return new WebEditionQueryProvider().GetBelratorPtypeTable(model, ref count, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override bool ImportCMPeriodPromotionData(string staDate, string endDate, string btypeids, string LoginId, string DBName)
        {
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
            return new WebEditionQueryProvider().GetImagesZipFromBtype(where, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBelratorWorkBenchUnfinishedBody(Model.Web_Query.WorkBenchUnfinishedBody wufb, ref int count, int page, int pageSize, string DBName)
        {
            return new WebEditionQueryProvider().GetBelratorWorkBenchUnfinishedBody(wufb, ref count, page, pageSize, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBelratorWorkBenchUnfinishedIndex(Model.Web_Query.WorkBenchUnfinishedIndex wufi, ref int count, int page, int pageSize, string DBName)
        {
            return new WebEditionQueryProvider().GetBelratorWorkBenchUnfinishedIndex(wufi, ref count, page, pageSize, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorCarLoadBillBody(string billid, string DBName = null)
        {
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
            return new PunchListQuery().GetBelratorCarLoadBillIndex(clbi, page, pageSize, ref count, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetDlySaleAndBakDlyOrder(string billtype, string vchcode, string DBName, string dispatchBillType)
        {
            return new PunchListQuery().GetDlySaleAndBakDlyOrder(billtype, vchcode, DBName, dispatchBillType);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetDlySaleAndBakDlyOrderN(string where, string DBName, string dispatchBillType)
        {
            return new ElvaRex_3().GetDlySaleAndBakDlyOrderN(where, DBName, dispatchBillType);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetStockSelectN(string DBName, string stypeId)
        {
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
            return new PunchListQuery().GetBtypeSelect(DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBtypeSelectN(string DBName = null)
        {
            return new PunchListQuery().GetBtypeSelectN(DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int GetTypeIDByUserCode(string busercode, string logincode, string fullname, string DBName)
        {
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
            return new ElvaRex_3().GetCustomersInfo(page, pagesize, ref count, typeid, leveal, begindate, enddate, fullname, tel, address, lodeid, btypeclass, levelid, bfbegindate, bfenddate, beginVisitOfMonth, endVisitOfMonth, areaID, etypeID, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override int SaveLatLong(string Lat, string Long, string typeid, String DBName)
        {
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
            return new PunchListQuery().GetBelratorUser(page, pagesize, ref count, type, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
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
            return new PunchListQuery().GetEmBaiCusPlanById(billid, ref sort, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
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
            return new IxreDex_12_0().UpdateLatitudeLongitude(DBName, lonLat);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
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
            return new IxreDex_12_0().GetLinesPtypeBySome(DbName, line, loginUser, submitDate);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string GetCompleteDegree(string DBName, string loginUser, string line, string submitDate)
        {
            return new IxreDex_12_0().GetCompleteDegree(DBName, loginUser, line, submitDate);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetPhotoSummaryDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            return new ElvaRex_3().GetPhotoSummaryDataList(pagetype, beginDate, endDate, btypeID, imgType, userID, page, pageSize, ref count, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetPhotoDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            return new ElvaRex_3().GetPhotoDataList(pagetype, beginDate, endDate, btypeID, imgType, userID, page, pageSize, ref count, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetPhotoUrl(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, string billID, string DBName)
        {
            return new ElvaRex_3().GetPhotoUrl(pagetype, beginDate, endDate, btypeID, imgType, userID, billID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCustomerVisitData(string searchData, string cusData, string areaData, string levelData, string visitPersonData, string stateData, int page, int pageSize, ref int count, string DBName, ref DataTable dataTable, string loginid, string SysType)
        {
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
            return new IxreDex_12_0().InsertIntoCLSBS(billType, accountBill, billID, guid, priority, rowNum, volume, weight);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string InsertIntoCLSBSN(string billType, string accountBill, string billID, string guid, int priority, int rowNum, string volume, string weight, string loginid)
        {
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
            return new IxreDex_12_0().GetCarLoadMapBtypeTableSummary(clbs, DispatchBillType, ref count, page, pageSize, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCarLoadMapBtypeListSummary(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref int count, string DBName)
        {
            return new IxreDex_12_0().GetCarLoadMapBtypeListSummary(clbs, DispatchBillType, ref count, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            return new IxreDex_12_0().GetBelratorCarLoadBillBodyPrint(type, carLoadBillID, page, pageSize, ref total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyDetailPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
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
            return new WebEditionQueryProvider().JudgeHaveSameBtypeName(SysID, BtypeName, DBName);
        }
    }
}
