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
    /// The abstract members of BasePhoneInterface for which the first commit holds no ReportPhoneInterface
    /// implementation: each runs the same member of a sibling edition that has one (GetReview: the
    /// audit edition's), or fails where no edition has one.
    /// </summary>
    partial class ReportPhoneInterface
    {
        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetBTypeBrandYSArApSumTotal(BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, ref string sumAddTotal, ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize, int pageIndex)
        {
            return new ERPA8Top_98_3().GetBTypeBrandYSArApSumTotal(uPback, ref sumBeforeTotal, ref sumAddTotal, ref sumReduceTotal, ref sumTotal, ref count, pageSize, pageIndex);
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

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string UpdatePTypeInfo(PTypeRootObject UPback)
        {
            return new IxreDex_12_0().UpdatePTypeInfo(UPback);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override string CheckCommodity(PTypeRootObject UPback)
        {
            throw NoEditionImplementation("CheckCommodity");
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCostReport(GetCostReportRootObject UPback)
        {
            return new IxreDex_12_0().GetCostReport(UPback);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable TodayDataa(TodayDataaRootObject UPback)
        {
            return new ERPA8Top_98_3().TodayDataa(UPback);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override List<object> AddBtype(AddNewBtypeRootObject model, string UpdateReason, string Distance, string DataType)
        {
            return new IxreDex_12_0().AddBtype(model, UpdateReason, Distance, DataType);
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

        /// <summary>As AuditPhoneInterface does it.</summary>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode, GetReviewRootObject model)
        {
            return new AuditPhoneInterface().GetReview(DbName, STypeID_, OperatorId, nBillID, AudStat, AudExplain, BillIndexType, strReturnBillCode, model);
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

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            return new IxreDex_12_0().GetStockARTotalReport(DbName, stypeid, KTypeID_, Loginid);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT, ref int count, int pageSize, int pageIndex)
        {
            return new IxreDex_12_0().GetVipCard(DbName, VipCardCode, VipCardName, VipCardPhone, BeginDate, EndDate, STypeID_, CardType, CardZT, ref count, pageSize, pageIndex);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            return new DraleRa0().VipCardRecharge(DbName, CardNO, ETypeID_, STypeID_, PayAtypeID_, PayMoney, Preferential, Comment, LoginID, BillCode);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetVipCardRecharge(string DbName, string VipCardID, string LoginId, string BeginDate, string EndDate, ref int count, int pageSize, int pageIndex)
        {
            return new IxreDex_12_0().GetVipCardRecharge(DbName, VipCardID, LoginId, BeginDate, EndDate, ref count, pageSize, pageIndex);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetVipCardConsumption(string DbName, string VipCardID, string LoginId, string BeginDate, string EndDate, ref int count, int pageSize, int pageIndex)
        {
            return new IxreDex_12_0().GetVipCardConsumption(DbName, VipCardID, LoginId, BeginDate, EndDate, ref count, pageSize, pageIndex);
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

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string InsertVipCard(string DbName, InsertVip back)
        {
            return new IxreDex_12_0().InsertVipCard(DbName, back);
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
        public override DataTable GetBillFileList(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID)
        {
            return new IxreDex_12_0().GetBillFileList(DbName, IsBusiness, LoginID, BillID, BillType, BillTypeID);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetGraspBillFile(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID, string FileID)
        {
            return new IxreDex_12_0().GetGraspBillFile(DbName, IsBusiness, LoginID, BillID, BillType, BillTypeID, FileID);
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
        public override DataTable GetCollectionTotalSumReport(GetCollectionTotalSumReportObj back)
        {
            return new IxreDex_12_0().GetCollectionTotalSumReport(back);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataSet GetCollectionTotalDetailReport(GetCollectionTotalSumReportObj back)
        {
            return new IxreDex_12_0().GetCollectionTotalDetailReport(back);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataSet GetATypeGatherListReport(GetCollectionTotalSumReportObj back)
        {
            return new IxreDex_12_0().GetATypeGatherListReport(back);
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
        public override DataTable GetCustomerList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            return new IxreDex_12_0().GetCustomerList(Model, ref count, pageSize, pageIndex);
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

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetStockKWTypeAreaReport(GetStockKWTypeAreaReport back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            return new IxreDex_12_0().GetStockKWTypeAreaReport(back, pageSize, pageIndex, ref SumQty, ref SumTotal);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override string IsOpeningAccounts(string DbName, string STypeID, string EditionName, string BillType, string BillID)
        {
            return new DraleRa0().IsOpeningAccounts(DbName, STypeID, EditionName, BillType, BillID);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override Dictionary<string, object> GetStatsBoardOfInstantSumReports(GetStatsBoardOfInstantSumReportsObject model)
        {
            return new IxreDex_12_0().GetStatsBoardOfInstantSumReports(model);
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

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetATypeTotalReport(GetATypeTotalReportRootObject model)
        {
            return new IxreDex_12_0().GetATypeTotalReport(model);
        }

        /// <summary>As DraleRa0 does it.</summary>
        public override DataTable GetPTypeSaleReport(GetPTypeSaleReportRootObject model)
        {
            return new DraleRa0().GetPTypeSaleReport(model);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetEmployeeSaleReport(GetEmployeeSaleReportRootObject model)
        {
            return new IxreDex_12_0().GetEmployeeSaleReport(model);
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

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int GetOriginBillCollectionData(string DbName, string EditionName, string BillID, string BillType, List<BillGathering> BillGatheringList)
        {
            return new IxreDex_12_0().GetOriginBillCollectionData(DbName, EditionName, BillID, BillType, BillGatheringList);
        }

        /// <summary>No edition of the first commit implements this member.</summary>
        public override bool KHTSubmitBill(KHTSubmitBillReqData Model, ref string ResCode, ref string ResMessage)
        {
            throw NoEditionImplementation("KHTSubmitBill");
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable KHTGetAPARCheckReport(GetAPARStrModel.KHTGetAPARCheckReport Model, ref string ResCode, ref string ResMessage,ref string BeforeApArTotal,ref string SumApArTotal)
        {
            return new IxreDex_12_0().KHTGetAPARCheckReport(Model, ref ResCode, ref ResMessage, ref BeforeApArTotal, ref SumApArTotal);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override Dictionary<string, object> KHTGetAPARCheckBillHeadOfPTypeBill(GetAPARStrModel.KHTGetAPARCheckBillHeadOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            return new IxreDex_12_0().KHTGetAPARCheckBillHeadOfPTypeBill(Model, ref ResCode, ref ResMessage);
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
    }
}
