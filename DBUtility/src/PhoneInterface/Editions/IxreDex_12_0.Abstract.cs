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
    /// The abstract members of BasePhoneInterface for which the first commit holds no IxreDex_12_0
    /// implementation: each runs the same member of a sibling edition that has one (GetReview: the
    /// audit edition's), or fails where no edition has one.
    /// </summary>
    partial class IxreDex_12_0
    {
        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetBTypeBrandYSArApSumTotal(BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, ref string sumAddTotal, ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize, int pageIndex)
        {
            return new ERPA8Top_98_3().GetBTypeBrandYSArApSumTotal(uPback, ref sumBeforeTotal, ref sumAddTotal, ref sumReduceTotal, ref sumTotal, ref count, pageSize, pageIndex);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetBTypeBrandArApSumTotal(BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, ref string sumAddTotal, ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize, int pageIndex)
        {
            return new ERPA8Top_98_3().GetBTypeBrandArApSumTotal(uPback, ref sumBeforeTotal, ref sumAddTotal, ref sumReduceTotal, ref sumTotal, ref count, pageSize, pageIndex);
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

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable TodayDataa(TodayDataaRootObject UPback)
        {
            return new ERPA8Top_98_3().TodayDataa(UPback);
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

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetXNStockReport(GetXNStockReportRootObject Model, ref string SumQty, ref string SumTotal)
        {
            throw NoEditionImplementation("GetXNStockReport");
        }

        /// <summary>As AuditPhoneInterface does it.</summary>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode, GetReviewRootObject model)
        {
            return new AuditPhoneInterface().GetReview(DbName, STypeID_, OperatorId, nBillID, AudStat, AudExplain, BillIndexType, strReturnBillCode, model);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            return new ERPA8Top_98_3().IsAndits(DbName, STypeID_, OperatorId, BillNumberId, BillIndexType);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable IsNoApproved(GetApprovedRootObject model)
        {
            return new ERPA8Top_98_3().IsNoApproved(model);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType, string AudExplain)
        {
            return new ERPA8Top_98_3().IsAudit(DbName, STypeID_, OperatorId, BillNumberId, BillType, AudExplain);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            return new DraleRa0().VipCardRecharge(DbName, CardNO, ETypeID_, STypeID_, PayAtypeID_, PayMoney, Preferential, Comment, LoginID, BillCode);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable GetPriceTrackOnLine(GetPriceTrackOnLineRootObject Model)
        {
            return new DraleRa0().GetPriceTrackOnLine(Model);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string loginid, string btypeid, string sortid, ref int count, int pageSize, int pageIndex)
        {
            throw NoEditionImplementation("GetPhotoList");
        }

        /// <summary>As ReportPhoneInterface does it.</summary>
        public override void GraspBillRedAccount(GraspBillRedAccountModel gbram, ref string Success, ref string MsgType, ref string Detail)
        {
            new ReportPhoneInterface().GraspBillRedAccount(gbram, ref Success, ref MsgType, ref Detail);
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

        /// <summary>As DraleRa0 does it.</summary>
        public override bool SetDispatchAssignmentFJImg(DispatchBill model, List<ImageLists> DisImgeList)
        {
            return new DraleRa0().SetDispatchAssignmentFJImg(model, DisImgeList);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetOrderCallListData(OrderCallList json, int pageSize, int pageIndex)
        {
            throw NoEditionImplementation("GetOrderCallListData");
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetCheckFillBillList(GetCheckFillBillListObject mode, int pageSize, int pageIndex)
        {
            throw NoEditionImplementation("GetCheckFillBillList");
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetCheckFillBillDetail(GetCheckFillBillDetailObject mode)
        {
            throw NoEditionImplementation("GetCheckFillBillDetail");
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override string IsOpeningAccounts(string DbName, string STypeID, string EditionName, string BillType, string BillID)
        {
            return new DraleRa0().IsOpeningAccounts(DbName, STypeID, EditionName, BillType, BillID);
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

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable GetBillReportOfBillList(GetBillReportOfBillListObject model)
        {
            return new DraleRa0().GetBillReportOfBillList(model);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetDispatchReport(GetDispatchBillListModel model, Dictionary<string, object> list)
        {
            throw NoEditionImplementation("GetDispatchReport");
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable GetBillReportOfBillBody(GetBillReportOfBillBodyObject model)
        {
            return new DraleRa0().GetBillReportOfBillBody(model);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable GetStockReport(GetStockReportRootObject model, ref string ReferencePriceType, ref string ReferencePriceName)
        {
            return new DraleRa0().GetStockReport(model, ref ReferencePriceType, ref ReferencePriceName);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable GetPTypeSaleReport(GetPTypeSaleReportRootObject model)
        {
            return new DraleRa0().GetPTypeSaleReport(model);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable GetBTypeSaleReport(GetPTypeSaleReportRootObject model)
        {
            return new DraleRa0().GetBTypeSaleReport(model);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable GetDTypeSaleReport(GetPTypeSaleReportRootObject model)
        {
            return new DraleRa0().GetDTypeSaleReport(model);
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

        /// <summary>No edition of the first commit implements this member.</summary>
        public override DataTable GetUserPlatformReportFieldData(GetUserPlatformReportFieldDataObject Model)
        {
            throw NoEditionImplementation("GetUserPlatformReportFieldData");
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable KHTGetPTypeClassLeftList(GetPTypeClassLeftModel model)
        {
            return new DraleRa0().KHTGetPTypeClassLeftList(model);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable KHTGetPTypeClassTopList(GetPTypeClassTopModel model)
        {
            return new DraleRa0().KHTGetPTypeClassTopList(model);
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

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable KHTLoginGetInfo(UserMgtClassModel.KHTLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            return new ERPA8Top_98_3().KHTLoginGetInfo(Model, ref ResCode, ref ResMessage);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable KHTGetOrderOfBillBody(OrderClassModel.KHTGetOrderOfBillBody Model, ref string ResCode, ref string ResMessage)
        {
            return new ERPA8Top_98_3().KHTGetOrderOfBillBody(Model, ref ResCode, ref ResMessage);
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

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable KHTGetPTypeListBySearch(KHTGetPTypeListBySearchDataReqData Model, ref string ResCode, ref string ResMessage)
        {
            return new DraleRa0().KHTGetPTypeListBySearch(Model, ref ResCode, ref ResMessage);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable KHTGetUserPTypeFavorite(KHTGetUserPTypeFavoriteModel Model,ref string ResCode, ref string ResMessage)
        {
            return new DraleRa0().KHTGetUserPTypeFavorite(Model, ref ResCode, ref ResMessage);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable GetAltaro(string ename, string edate, string DbName)
        {
            return new DraleRa0().GetAltaro(ename, edate, DbName);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetRalvetix(string ename, string edate, string DbName)
        {
            return new ERPA8Top_98_3().GetRalvetix(ename, edate, DbName);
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
