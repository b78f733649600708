/*
 * Gives the BLL one entry point per operation on whatever edition class serves a request. The
 * first group of virtual members, outside these numbered lines, hands each call to an existing
 * phone-interface member under another name. Every numbered member below has no query: its body
 * throws what NotInRepository.Rule returns for a name built from GetType().Name and the member
 * name. An edition that holds the real query overrides the member, and only then does the call
 * reach a database.
 */
using System.Collections.Generic;
using System.Data;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Members the BLL calls on the edition class of a request (BaseInterfaceBLL.PhoneOf and the
    /// BLL's forwarding classes). Where a member of the phone interface already does the job
    /// under another name, the member hands on to it; every other one is virtual and fails,
    /// naming itself, because no edition of this repository holds its query or rule.
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>Deletes a delivery address (KHTDeleteUserAddressAddress does it).</summary>
        public virtual bool DeleteUserAddress(GetUserAddressModel.KHTDeleteUserAddressAddress request, ref string code, ref string msg) { return KHTDeleteUserAddressAddress(request, ref code, ref msg); }

        /// <summary>The left-hand product category list of the customer portal (KHTGetPTypeClassLeftList does it).</summary>
        public virtual DataTable GetPTypeClassLeft(GetPTypeClassLeftModel model, ref string code, ref string msg) { return KHTGetPTypeClassLeftList(model); }

        /// <summary>The top-bar product category list of the customer portal (KHTGetPTypeClassTopList does it).</summary>
        public virtual DataTable GetPTypeClassTop(GetPTypeClassTopModel model, ref string code, ref string msg) { return KHTGetPTypeClassTopList(model); }

        /// <summary>The task schedule report (GetTaskScheduleReport does it).</summary>
        public virtual DataTable GetTaskScheduleReportList(GetTaskScheduleReportObject model, string beginDate, string endDate) { return GetTaskScheduleReport(model, beginDate, endDate); }

        /// <summary>The card user's delivery addresses (KHTGetUserAddressAddressList does it).</summary>
        public virtual DataTable GetUserAddressList(GetUserAddressModel.KHTGetUserAddressAddressList request, ref string code, ref string msg) { return KHTGetUserAddressAddressList(request, ref code, ref msg); }

        /// <summary>Adds or edits a delivery address (KHTMaintainUserAddressAddress does it).</summary>
        public virtual bool MaintainUserAddress(GetUserAddressModel.KHTMaintainUserAddressAddress request, ref string code, ref string msg) { return KHTMaintainUserAddressAddress(request, ref code, ref msg); }

        /// <summary>The product update under the name the BLL uses (UpdatePTypeInfo does it).</summary>
        public virtual string UpdatePtype(PTypeRootObject model) { return UpdatePTypeInfo(model); }

        /// <summary>The cost report (GetCostReport does it).</summary>
        public virtual object getCostReport(GetCostReportRootObject model) { return GetCostReport(model); }

        /// <summary>Reverses the audit of a bill (ReportPhoneInterface.CMUnAuditing does it: the account set, the user, the bill, its type, the reason and the state).</summary>
        public virtual string GetAudit(string userid, string vchCode, string aID, string bType, string billType, string sTime, string eTime, string pType, string status) { return new ReportPhoneInterface().CMUnAuditing(aID, userid, vchCode, billType, userid, pType, status); }

        /// <summary>
        /// GetType().Name is the runtime edition class, so a call on an ERPA8Top_98_3 instance
        /// reports "ERPA8Top_98_3.AddBTypeVisit" rather than the base class. If this method is
        /// renamed, the name in the string must be changed to match, because nothing ties the two
        /// together.
        /// </summary>
        public virtual object AddBTypeVisit(string e_ID, string rName, string submitTime, string locationAddress, string locationTime, string visitScope, string visitScopeLatitude, string visitScopeName, string longitude, string latitude, string male) { throw NotInRepository.Rule(GetType().Name + ".AddBTypeVisit"); }
        /// <summary>
        /// AddImageData and AddImageDataInfo differ only in taking a list type or a single image.
        /// Each throws before any argument is read, so a null image is never inspected here.
        /// </summary>
        public virtual int AddImageData(string departmentID, string padSerialNumber, UploadImage_list image) { throw NotInRepository.Rule(GetType().Name + ".AddImageData"); }
        public virtual int AddImageDataInfo(string departmentID, string padSerialNumber, UploadImage image) { throw NotInRepository.Rule(GetType().Name + ".AddImageDataInfo"); }
        /// <summary>
        /// AutoSignin, like GetTypeLastSign below, takes a returnData string yet still throws
        /// without looking at it. No string result is produced unless an edition overrides the
        /// method.
        /// </summary>
        public virtual string AutoSignin(string btype, string userid, string returnData) { throw NotInRepository.Rule(GetType().Name + ".AutoSignin"); }
        /// <summary>
        /// The two date strings are passed through unparsed, so a bad date cannot raise a parsing
        /// error here; the only outcome is the exception from NotInRepository.Rule.
        /// </summary>
        public virtual object BaiFangCount(HeaderData header, string beginDate, string endDate, string departMentIDList, string el_UserIDList) { throw NotInRepository.Rule(GetType().Name + ".BaiFangCount"); }
        public virtual string CheckVersion(PTypeRootObject model) { throw NotInRepository.Rule(GetType().Name + ".CheckVersion"); }
        /// <summary>
        /// A void member throws as well, so a caller cannot treat "no exception" as success unless
        /// the edition overrides it.
        /// </summary>
        public virtual void DeleteAllBillPackage(GetDispatchBillListModel model) { throw NotInRepository.Rule(GetType().Name + ".DeleteAllBillPackage"); }
        /// <summary>
        /// deleteBillId is a ref parameter, but the throw happens before anything is assigned to
        /// it. A caller that catches the exception still holds the value it passed in.
        /// </summary>
        public virtual string DeleteDispatchBillDetail(string dispatchBillType, string guid, string billIds, string state, string splitChar, ref string deleteBillId) { throw NotInRepository.Rule(GetType().Name + ".DeleteDispatchBillDetail"); }
        /// <summary>
        /// These image members share one parameter shape (department id, serial number, image
        /// name). An override must copy that signature exactly, including parameter types, or it
        /// will not replace this body.
        /// </summary>
        public virtual bool DeleteImageConflict(string departmentID, string pAD_Serial_number, string strImageName) { throw NotInRepository.Rule(GetType().Name + ".DeleteImageConflict"); }
        public virtual bool DeleteImageData(string departmentID, string pAD_Serial_number, string strImageName) { throw NotInRepository.Rule(GetType().Name + ".DeleteImageData"); }
        /// <summary>
        /// Several dispatch members (DispatchAutoByInit, GetDispatchBillList, IsJG,
        /// isSameBatchBillIds, DeleteAllBillPackage) take GetDispatchBillListModel. An edition must
        /// override each one separately, since none forwards to another.
        /// </summary>
        public virtual object DispatchAutoByInit(GetDispatchBillListModel model) { throw NotInRepository.Rule(GetType().Name + ".DispatchAutoByInit"); }
        public virtual object DownLoadGraspBillFileStr(string param, string iD, string userID, string deptID, string filePath, string filePathOr, string fileDirectory, string type) { throw NotInRepository.Rule(GetType().Name + ".DownLoadGraspBillFileStr"); }
        public virtual object GetAcolinte(string bTypeID, string sKUID, string value) { throw NotInRepository.Rule(GetType().Name + ".GetAcolinte"); }
        /// <summary>
        /// All sixteen arguments are strings, including page index, page size and coordinates, so
        /// any conversion to numbers belongs to the overriding edition.
        /// </summary>
        public virtual object GetBelratorUploadImageList1(string selPageIndex, string userId, string pageSize, string billNumber, string state, string uplUserID, string lifeSpanStart, string lifeSpanEnd, string photoType, string customerID, string maxLat, string maxLon, string minLat, string minLon, string start, string deptTwoId) { throw NotInRepository.Rule(GetType().Name + ".GetBelratorUploadImageList1"); }
        public virtual DataTable GetBTypeImageList(string bTypeId, string unit) { throw NotInRepository.Rule(GetType().Name + ".GetBTypeImageList"); }
        public virtual object GetBtypeSignData(string bTypeID, string longitude, string latitude, string arriveType, string photoUrl, string userID, string arriveDistance, string levelTypeID, string arriveRemarks) { throw NotInRepository.Rule(GetType().Name + ".GetBtypeSignData"); }
        public virtual object GetBTypeVisitList(string e_ID, string date, string bType, string c_Status, string province, string city, string area) { throw NotInRepository.Rule(GetType().Name + ".GetBTypeVisitList"); }
        public virtual bool GetCheckDownLoadState(GetCheckDownLoadStateObject model) { throw NotInRepository.Rule(GetType().Name + ".GetCheckDownLoadState"); }
        public virtual object GetDifDloadInfoByBType(GetDifDloadInfoByBTypeObject model) { throw NotInRepository.Rule(GetType().Name + ".GetDifDloadInfoByBType"); }
        public virtual object GetDifDloadInfoByPType(GetDifDloadInfoByPTypeObject model) { throw NotInRepository.Rule(GetType().Name + ".GetDifDloadInfoByPType"); }
        /// <summary>
        /// dic is only received, never filled, because the body throws at once.
        /// </summary>
        public virtual DataTable GetDispatchBillList(GetDispatchBillListModel model, Dictionary<string, object> dic) { throw NotInRepository.Rule(GetType().Name + ".GetDispatchBillList"); }
        public virtual DataTable GetDispatchCarInfo(GetDispatchCarInfoModel model) { throw NotInRepository.Rule(GetType().Name + ".GetDispatchCarInfo"); }
        public virtual object GetDocumentsList(string oMSWebKey, string search, string userID, string subUnitID) { throw NotInRepository.Rule(GetType().Name + ".GetDocumentsList"); }
        public virtual object GetEmpVisitData(GetEmpVisitDataRootObject model) { throw NotInRepository.Rule(GetType().Name + ".GetEmpVisitData"); }
        public virtual object GetGoodsNumberTrack(string token, string companyOid, string modelID, string goodsNumberCode, string bTypeCode, string userCode, string groupCode, string deptNumberCode) { throw NotInRepository.Rule(GetType().Name + ".GetGoodsNumberTrack"); }
        public virtual object GetGraspBillFileList(string param, string userID, string deptID, string type) { throw NotInRepository.Rule(GetType().Name + ".GetGraspBillFileList"); }
        public virtual bool GetList(string bTypeID, string sKUID, string uid) { throw NotInRepository.Rule(GetType().Name + ".GetList"); }
        /// <summary>
        /// GetMessageXG and SubmitAuditMoneyBill share SubmitAuditMoneyBillModel, but neither
        /// forwards to the other, so each needs its own override.
        /// </summary>
        public virtual string GetMessageXG(SubmitAuditMoneyBillModel model, string returnId) { throw NotInRepository.Rule(GetType().Name + ".GetMessageXG"); }
        public virtual object GetOrgPTypeStockQty(GetPTypeStockQtyObject model) { throw NotInRepository.Rule(GetType().Name + ".GetOrgPTypeStockQty"); }
        public virtual bool GetPadNumberCheckPassed(string departmentID, string pAD_Serial_number, string strImageName) { throw NotInRepository.Rule(GetType().Name + ".GetPadNumberCheckPassed"); }
        public virtual object GetPTypeHistorySaleReport(GetPTypeHistorySaleReportObject model) { throw NotInRepository.Rule(GetType().Name + ".GetPTypeHistorySaleReport"); }
        public virtual object GetReportDaySumMary(ReportDaySumObject model, string userid, string androidid, string language, string iOrderBy) { throw NotInRepository.Rule(GetType().Name + ".GetReportDaySumMary"); }
        /// <summary>
        /// The three stats-board members share a model type and a monthStart/today pair but are
        /// independent virtual members. Overriding one leaves the other two still throwing.
        /// </summary>
        public virtual object GetStatsBoardOfBusinessAccountReport(GetStatsBoardOfBuyReportObject model, string monthStart, string today) { throw NotInRepository.Rule(GetType().Name + ".GetStatsBoardOfBusinessAccountReport"); }
        public virtual object GetStatsBoardOfLossCustomerReport(GetStatsBoardOfBuyReportObject model, string monthStart, string today) { throw NotInRepository.Rule(GetType().Name + ".GetStatsBoardOfLossCustomerReport"); }
        public virtual object GetStatsBoardOfSaleTrendReport(GetStatsBoardOfBuyReportObject model, string monthStart, string today) { throw NotInRepository.Rule(GetType().Name + ".GetStatsBoardOfSaleTrendReport"); }
        public virtual object GetStockLinearReport(GetStockReportRootObject model, int targetValue) { throw NotInRepository.Rule(GetType().Name + ".GetStockLinearReport"); }
        public virtual string GetTypeLastSign(string bTypeId, string userid, string returnData, string signType) { throw NotInRepository.Rule(GetType().Name + ".GetTypeLastSign"); }
        public virtual bool GetUploadImageConflict(string departmentID, string pAD_Serial_number, string strImageName) { throw NotInRepository.Rule(GetType().Name + ".GetUploadImageConflict"); }
        public virtual object GetUserCloudPrintTeamPrinterList(GetUserCloudPrintTeamPrinterListObj model) { throw NotInRepository.Rule(GetType().Name + ".GetUserCloudPrintTeamPrinterList"); }
        /// <summary>
        /// code and msg stay as the caller passed them, because the exception leaves before they
        /// are assigned. The same holds for every other ref code/msg member in this list.
        /// </summary>
        public virtual DataTable GetUserIDByUserLogin(Model.UserMgtClassModel.KHTLoginGetInfoReqData request, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".GetUserIDByUserLogin"); }
        public virtual bool InsertCollection(string bTypeID, string skuID, Belrator_PtypeCollectionEntity entity) { throw NotInRepository.Rule(GetType().Name + ".InsertCollection"); }
        public virtual int InsertDaily(string token, Daily daily) { throw NotInRepository.Rule(GetType().Name + ".InsertDaily"); }
        public virtual bool InsertPTypeImg(string bTypeRequestID, string state, string workBenchID, string serialNumber, string makeNapper) { throw NotInRepository.Rule(GetType().Name + ".InsertPTypeImg"); }
        public virtual bool IsJG(GetDispatchBillListModel model) { throw NotInRepository.Rule(GetType().Name + ".IsJG"); }
        public virtual bool isSameBatchBillIds(GetDispatchBillListModel model) { throw NotInRepository.Rule(GetType().Name + ".isSameBatchBillIds"); }
        public virtual DataTable ProcGetImageBill_new(string departmentID, string pAD_Serial_number, string billType) { throw NotInRepository.Rule(GetType().Name + ".ProcGetImageBill_new"); }
        public virtual bool SendPtypeRequest(string bTypeRequestID, string state) { throw NotInRepository.Rule(GetType().Name + ".SendPtypeRequest"); }
        /// <summary>
        /// SubmitAuditMoneyBill writes none of its four ref outputs, notAudit included, before it
        /// throws.
        /// </summary>
        public virtual void SubmitAuditMoneyBill(SubmitAuditMoneyBillModel model, ref string code, ref string message, ref string returnId, ref bool notAudit) { throw NotInRepository.Rule(GetType().Name + ".SubmitAuditMoneyBill"); }
        /// <summary>
        /// No default BTypeInfo is returned; the call ends with the exception.
        /// </summary>
        public virtual Model.UserMgtClassModel.BTypeInfo u_GetBaseInfoBySerialNo(string baseIMManageSysNo, string kind, string serialNos) { throw NotInRepository.Rule(GetType().Name + ".u_GetBaseInfoBySerialNo"); }
        public virtual string UpdateRalmevelCYDatabase(string tZDate, string value) { throw NotInRepository.Rule(GetType().Name + ".UpdateRalmevelCYDatabase"); }
        public virtual string UpdateRalmevelDatabase(string dBPath, string filePath, string type) { throw NotInRepository.Rule(GetType().Name + ".UpdateRalmevelDatabase"); }
        /// <summary>
        /// request is typed object, so an override must keep the object parameter to match this
        /// signature.
        /// </summary>
        public virtual bool UserData(object request, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".UserData"); }
        public virtual object VisitPlanData(string c_ID, string date, string dataType) { throw NotInRepository.Rule(GetType().Name + ".VisitPlanData"); }
        /// <summary>
        /// list is passed by ref and is left unchanged when this body throws.
        /// </summary>
        public virtual bool WltQueryBaseList(string kind, ref DataTable list, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".WltQueryBaseList"); }
        public virtual bool WriteExecutiveFee(string total_fees, string total_others, string value) { throw NotInRepository.Rule(GetType().Name + ".WriteExecutiveFee"); }
        /// <summary>
        /// The ZENMEFEN members from here to the end each throw separately. The abstract ZENMEFEN
        /// members declared in the other partial file are different: every concrete edition must
        /// implement those, while these stay optional.
        /// </summary>
        public virtual DataTable ZENMEFENGetBrandOrLableInfoList(ZENMEFENGetBrandOrLableInfoListModel model, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".ZENMEFENGetBrandOrLableInfoList"); }
        public virtual DataTable ZENMEFENGetPTypeBarCodeList(ZENMEFENGetPTypeBarCodeList model, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".ZENMEFENGetPTypeBarCodeList"); }
        public virtual DataTable ZENMEFENGetPTypeDetailInfoByID(ZENMEFENGetPTypeDetailInfoByIDModel model, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".ZENMEFENGetPTypeDetailInfoByID"); }
        public virtual DataTable ZENMEFENGetPTypeImageList(ZENMEFENGetPTypeImageListModel model, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".ZENMEFENGetPTypeImageList"); }
        public virtual DataTable ZENMEFENGetPTypeListBySearchDataReqData(ZENMEFENGetPTypeListBySearchDataReqData model, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".ZENMEFENGetPTypeListBySearchDataReqData"); }
        public virtual DataTable ZENMEFENGetUserPTypeFavorite(ZENMEFENGetUserPTypeFavoriteModel model, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".ZENMEFENGetUserPTypeFavorite"); }
        public virtual bool ZENMEFENShoppingCartPTypeEdit(ZENMEFENShoppingCartPTypeEdit model, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".ZENMEFENShoppingCartPTypeEdit"); }
        public virtual bool ZENMEFENSubmitOrderPTypeJoinShoppingCart(ZENMEFENSubmitOrderPTypeJoinShoppingCart model, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".ZENMEFENSubmitOrderPTypeJoinShoppingCart"); }
        /// <summary>
        /// This is the last member in the list. Adding a BLL-facing member follows the same
        /// pattern: a virtual body that throws with its own qualified name, or forwards to an
        /// existing member that does the job.
        /// </summary>
        public virtual bool ZENMEFENSubmitPTypeFavorite(ZENMEFENSubmitPTypeFavoriteModel model, ref string code, ref string msg) { throw NotInRepository.Rule(GetType().Name + ".ZENMEFENSubmitPTypeFavorite"); }
    }
}
