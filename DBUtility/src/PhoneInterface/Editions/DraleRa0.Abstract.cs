using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Model;
using Model.JsonClass;
using RALMEVEL.HashObject;
using UserMgtClassModel = Model.UserMgtClassModel;
using OrderClassModel = Model.OrderClassModel;
using GetAPARStrModel = Model.GetAPARStrModel;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The abstract members of BasePhoneInterface for which the first commit holds no DraleRa0
    /// implementation: each runs the same member of a sibling edition that has one (GetReview: the
    /// audit edition's), or fails where no edition has one.
    /// </summary>
    partial class DraleRa0
    {
        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetStockCargoReport(string DbName, string KTypeID_, string LoginID, string CargoID)
        {
            return new IxreDex_12_0().GetStockCargoReport(DbName, KTypeID_, LoginID, CargoID);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBillInfo(string BillTypeID, string BillID, string DBName)
        {
            return new IxreDex_12_0().GetBillInfo(BillTypeID, BillID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetSendMessageEtypeInfo(DispatchUserGetBillObject model)
        {
            return new IxreDex_12_0().GetSendMessageEtypeInfo(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetSendMessageDispatchInfo(DispatchUserGetBillObject model)
        {
            return new IxreDex_12_0().GetSendMessageDispatchInfo(model);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override bool ifoverExists(string DbName, string billtype, string vchcode)
        {
            throw NoEditionImplementation("ifoverExists");
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override bool ifusedExists(string DbName, string billtype, string vchcode)
        {
            throw NoEditionImplementation("ifusedExists");
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override bool ifztExists(string DbName, string billtype, string vchcode)
        {
            throw NoEditionImplementation("ifztExists");
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override List<object> InsertPtype(PTypeRootObject UPback)
        {
            throw NoEditionImplementation("InsertPtype");
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override string CheckCommodity(PTypeRootObject UPback)
        {
            throw NoEditionImplementation("CheckCommodity");
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override List<object> AddBtype(AddNewBtypeRootObject model, string UpdateReason, string Distance, string DataType)
        {
            return new IxreDex_12_0().AddBtype(model, UpdateReason, Distance, DataType);
        }

        /// <summary>As ReportPhoneInterface does it.</summary>
        public override DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId)
        {
            return new ReportPhoneInterface().GetListTrack(DbName, KTypeid, PTypeid, JobNumber, BeginDate, EndDate, LoginId);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetSerialBill(GetSerialBillRootObject UPback)
        {
            return new ERPA8Top_98_3().GetSerialBill(UPback);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            return new IxreDex_12_0().GetSerialStock(DbName, STypeID_, KtypeId, PtypeId);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            return new IxreDex_12_0().GetSTypeCYList(DbName, strWhere);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            return new IxreDex_12_0().GetGoodsstocksCYList(DbName, strWhere);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZero, ref int count, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            return new IxreDex_12_0().GetLinearList(EditionName, SortID, KTypeID_, PTypeID_, STypeID_, j, UserId, DbName, NotZero, ref count, pageSize, pageIndex, ref SumQty, ref SumTotal);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetXNStockAreaReport(GetPTypeStockQtyObject back)
        {
            return new IxreDex_12_0().GetXNStockAreaReport(back);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetXNStockReport(GetXNStockReportRootObject Model, ref string SumQty, ref string SumTotal)
        {
            throw NoEditionImplementation("GetXNStockReport");
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            return new IxreDex_12_0().GetXuyifang(ename, edate, DbName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            return new IxreDex_12_0().GetWeifang(ename, edate, DbName);
        }

        /// <summary>As AuditPhoneInterface does it.</summary>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode, GetReviewRootObject model)
        {
            return new AuditPhoneInterface().GetReview(DbName, STypeID_, OperatorId, nBillID, AudStat, AudExplain, BillIndexType, strReturnBillCode, model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            return new IxreDex_12_0().GetStockARTotalReport(DbName, stypeid, KTypeID_, Loginid);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBillLookFujin(string DbName, string BillNumberID)
        {
            return new IxreDex_12_0().GetBillLookFujin(DbName, BillNumberID);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable WeChatLoginGetInfo(PubInterModel model)
        {
            return new IxreDex_12_0().WeChatLoginGetInfo(model);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string loginid, string btypeid, string sortid, ref int count, int pageSize, int pageIndex)
        {
            throw NoEditionImplementation("GetPhotoList");
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string InsertVipCard(string DbName, InsertVip back)
        {
            return new IxreDex_12_0().InsertVipCard(DbName, back);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool UpdateOldBtype(BelratorUpdateCustomerObject cus)
        {
            return new IxreDex_12_0().UpdateOldBtype(cus);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override void SelectBtypeAddress(string DbName, string BtypeID, string Longitude, string Latitude, string Address)
        {
            throw NoEditionImplementation("SelectBtypeAddress");
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetAllBaifangData(string DbName, string LoginID, string BeginDate, string EndDate, string BTypeID, string CountNub, string NoVistState, ref DataTable dtcount)
        {
            throw NoEditionImplementation("GetAllBaifangData");
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override bool UpdateBtype(UpdateBTypeRootObject model)
        {
            throw NoEditionImplementation("UpdateBtype");
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetDocuments(string DbName, string ClassID, string Condition, string CountNub)
        {
            throw NoEditionImplementation("GetDocuments");
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetDaySaleList(GetDaySalePTypeList model)
        {
            return new IxreDex_12_0().GetDaySaleList(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetDaySaleBTypeList(GetDaySaleBTypeList back)
        {
            return new IxreDex_12_0().GetDaySaleBTypeList(back);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetDaySaleUserData(GetDaySaleBTypeList back)
        {
            return new IxreDex_12_0().GetDaySaleUserData(back);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBTypeDaySaleSumReport(GetBTypeDaySaleModel Model)
        {
            return new IxreDex_12_0().GetBTypeDaySaleSumReport(Model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBTypeDaySaleDetailReport(GetBTypeDaySaleModel Model)
        {
            return new IxreDex_12_0().GetBTypeDaySaleDetailReport(Model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCheckPhoneBType(GetCheckPhoneBTypeObject back)
        {
            return new IxreDex_12_0().GetCheckPhoneBType(back);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override Dictionary<string, object> GetStatsBoardOfInstantSumReports(GetStatsBoardOfInstantSumReportsObject model)
        {
            return new IxreDex_12_0().GetStatsBoardOfInstantSumReports(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetStatsBoardOfBuyReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            return new IxreDex_12_0().GetStatsBoardOfBuyReport(model, BeginTime, EndTime);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override Dictionary<string, object> GetStatsBoardOfBuyTrendReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime, string Type)
        {
            return new IxreDex_12_0().GetStatsBoardOfBuyTrendReport(model, BeginTime, EndTime, Type);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetStatsBoardOfSaleReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            return new ElvaRex_3().GetStatsBoardOfSaleReport(model, BeginTime, EndTime);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override Dictionary<string, object> GetStatsBoardOfARAPTotalReport(GetStatsBoardOfInstantSumReportsObject model)
        {
            return new ERPA8Top_98_3().GetStatsBoardOfARAPTotalReport(model);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetStatsBoardOfBTypeSaleTopReport(GetStatsBoardOfInstantSumReportsObject model, string EndTime)
        {
            return new ElvaRex_3().GetStatsBoardOfBTypeSaleTopReport(model, EndTime);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetStatsBoardOfPTypeSaleTopReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            return new ElvaRex_3().GetStatsBoardOfPTypeSaleTopReport(model, BeginTime, EndTime);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override Dictionary<string, object> GetStatsBoardOfSaleDataReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime, string LastBeginTime, string LastEndTime)
        {
            return new IxreDex_12_0().GetStatsBoardOfSaleDataReport(model, BeginTime, EndTime, LastBeginTime, LastEndTime);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetStatsBoardOfETypeVistReport(GetStatsBoardOfETypeVistReportObject model, string BeginTime, string EndTime)
        {
            return new IxreDex_12_0().GetStatsBoardOfETypeVistReport(model, BeginTime, EndTime);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetStatsBoardOfETypeSaleReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            return new IxreDex_12_0().GetStatsBoardOfETypeSaleReport(model, BeginTime, EndTime);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetUserSignDataUserList(GetUserSignDataUserListObject model)
        {
            return new IxreDex_12_0().GetUserSignDataUserList(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetOneUserSignData(GetOneUserSignDataObject model, ref string SignCounts)
        {
            return new IxreDex_12_0().GetOneUserSignData(model, ref SignCounts);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetAllCustomerGps(PubInterModel model)
        {
            return new IxreDex_12_0().GetAllCustomerGps(model);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetDispatchReport(GetDispatchBillListModel model, Dictionary<string, object> list)
        {
            throw NoEditionImplementation("GetDispatchReport");
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetTaskScheduleReport(GetTaskScheduleReportObject back, string begindate, string enddate)
        {
            return new ERPA8Top_98_3().GetTaskScheduleReport(back, begindate, enddate);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetPTypeStockCargoQty(GetPTypeStockCargoQtyObject model)
        {
            return new ERPA8Top_98_3().GetPTypeStockCargoQty(model);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetStockHasQtyCargoList(GetStockHasQtyCargoList model)
        {
            return new ERPA8Top_98_3().GetStockHasQtyCargoList(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override Dictionary<string, object> GetBTypeBusinessReport(GetBTypeBusinessReportObject model)
        {
            return new IxreDex_12_0().GetBTypeBusinessReport(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBTypeBusinessThirtyDayReport(GetBTypeBusinessReportObject model)
        {
            return new IxreDex_12_0().GetBTypeBusinessThirtyDayReport(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override Dictionary<string, object> GetWorkBenchBTypeColligateData(GetWorkBenchBTypeColligateDataObject model)
        {
            return new IxreDex_12_0().GetWorkBenchBTypeColligateData(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override Dictionary<string, object> GetBTypeLendPTypeReport(GetBTypeLendPTypeReportObject model)
        {
            return new IxreDex_12_0().GetBTypeLendPTypeReport(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override void UpdateBIllDispatchState(GetDispatchBillListModel model)
        {
            new IxreDex_12_0().UpdateBIllDispatchState(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetVipCardTypeList(GetGetVipCardTypeListObject model)
        {
            return new IxreDex_12_0().GetVipCardTypeList(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override bool SubmitGraspBillPrintSuccess(SubmitGraspBillPrintSuccess model)
        {
            return new IxreDex_12_0().SubmitGraspBillPrintSuccess(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override HashObject GetSignDetailBySignID(GetSignDetailBySignID model)
        {
            return new IxreDex_12_0().GetSignDetailBySignID(model);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetUserPlatformReportFieldData(GetUserPlatformReportFieldDataObject Model)
        {
            throw NoEditionImplementation("GetUserPlatformReportFieldData");
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable KHTGetPTypeListByClass(GetPTypeListByClassModel model, ref int RowCount)
        {
            throw NoEditionImplementation("KHTGetPTypeListByClass");
        }

        /// <summary>The same job under this edition's own name, SendMessageWltOpenBillAssign.</summary>
        public override void SendMessageRalmevelOpenBillAssign(SendMessageOpenBill model)
        {
            SendMessageWltOpenBillAssign(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetDispatchBillStatusList(GetDispatchBillStatusListModel model)
        {
            return new IxreDex_12_0().GetDispatchBillStatusList(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int GetOriginBillCollectionData(string DbName, string EditionName, string BillID, string BillType, List<BillGathering> BillGatheringList)
        {
            return new IxreDex_12_0().GetOriginBillCollectionData(DbName, EditionName, BillID, BillType, BillGatheringList);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable KHTLoginGetInfo(UserMgtClassModel.KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            return new ERPA8Top_98_3().KHTLoginGetInfo(Model, ref ResCode, ref ResMessage);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override IList<UserMgtClassModel.BTypeArray> BindGraspContactUnit(UserMgtClassModel.KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            return new IxreDex_12_0().BindGraspContactUnit(Model, ref ResCode, ref ResMessage);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override bool KHTSubmitBill(KHTSubmitBillReqData Model, ref string ResCode, ref string ResMessage)
        {
            throw NoEditionImplementation("KHTSubmitBill");
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable KHTGetShoppingCartPTypeData(KHTGetShoppingCartPTypeDataReqData Model, ref string ResCode, ref string ResMessage)
        {
            return new ERPA8Top_98_3().KHTGetShoppingCartPTypeData(Model, ref ResCode, ref ResMessage);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override void SendMessageWltOpenBillAssign(SendMessageOpenBill model)
        {
            new IxreDex_12_0().SendMessageWltOpenBillAssign(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable ZENMEFENLoginGetInfo(Model.UserMgtClassModel.ZENMEFENLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            return new IxreDex_12_0().ZENMEFENLoginGetInfo(Model, ref ResCode, ref ResMessage);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable ZENMEFENGetShoppingCartPTypeData(Model.ZENMEFENGetShoppingCartPTypeDataReqData Model, ref string ResCode, ref string ResMessage)
        {
            return new IxreDex_12_0().ZENMEFENGetShoppingCartPTypeData(Model, ref ResCode, ref ResMessage);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable ZENMEFENGetOrderOfBillBody(Model.OrderClassModel.ZENMEFENGetOrderOfBillBody Model, ref string ResCode, ref string ResMessage)
        {
            return new IxreDex_12_0().ZENMEFENGetOrderOfBillBody(Model, ref ResCode, ref ResMessage);
        }

        /// <summary>As ReportPhoneInterface does it.</summary>
        public override DataTable ZENMEFENGetAPARCheckReport(Model.GetAPARStrModel.ZENMEFENGetAPARCheckReport Model, ref string ResCode, ref string ResMessage, ref string BeforeApArTotal, ref string SumApArTotal)
        {
            return new ReportPhoneInterface().ZENMEFENGetAPARCheckReport(Model, ref ResCode, ref ResMessage, ref BeforeApArTotal, ref SumApArTotal);
        }

        /// <summary>As ReportPhoneInterface does it.</summary>
        public override Dictionary<string, object> ZENMEFENGetAPARCheckBillHeadOfPTypeBill(Model.GetAPARStrModel.ZENMEFENGetAPARCheckBillHeadOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            return new ReportPhoneInterface().ZENMEFENGetAPARCheckBillHeadOfPTypeBill(Model, ref ResCode, ref ResMessage);
        }
    }
}
