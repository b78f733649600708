/*
 * Sends the phone app's bill-posting calls to the phone interface picked for an edition name, and
 * gives every other bill operation a fixed failure. CMPostingCheck, CMPosting and HHPosting each
 * ask PhoneInterFactory.CreatePhoneInterface for the interface that matches the edition name and
 * pass the call on. The two CM calls pack the database name, edition and voucher code into a new
 * GraspBillDlyAccountObject, while HHPosting passes the plain strings. The class has no fields, so
 * calls share no state here. Each remaining method throws the exception that NotInRepository.Rule
 * builds from a label naming that method.
 */
using Model.JsonClass;
using RALMEVEL.HashObject;
using System.Data;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The bill data class behind BLL.Interface.SubmitBill (posting, audit checks, bill uploads, dispatch bills) and the revocation step of ReportPhoneInterface.CMUnAuditing. The posting steps run the edition's AlonePosting, AloneCMPostingCheck and AloneCMPosting; for the rest the first commit holds no query, and each fails, naming itself.</summary>
    public class SubmitBill
    {
        /// <summary>
        /// Returns the edition interface's AloneCMPostingCheck answer for mode cmode unchanged.
        /// </summary>
        public string CMPostingCheck(string dbName, string loginId, string cmode, string vchcode, string editionName)
        {
            // The bill reaches the check as a GraspBillDlyAccountObject, with Hid holding the
            // voucher code and DbName and EditionName copied from the arguments.
            return PhoneInterFactory.CreatePhoneInterface(editionName).AloneCMPostingCheck(cmode, new GraspBillDlyAccountObject { DbName = dbName, EditionName = editionName, Hid = vchcode });
        }

        /// <summary>
        /// Posting for this path goes through AlonePosting.
        /// </summary>
        public DataTable HHPosting(string dbName, string loginID, string vchcode, string billIndexType, string editionname)
        {
            // AlonePosting takes loginID before dbName, the reverse of this method's own parameter
            // order, so keep that order if either signature changes.
            return PhoneInterFactory.CreatePhoneInterface(editionname).AlonePosting(loginID, dbName, vchcode, billIndexType);
        }

        public bool GetCargoCheckDaata(string dbName, string stockid, string klocationid)
        {
            // The body only throws, so no database is touched and no bool comes back. The label is
            // a string literal that matches the method name, so renaming the method means updating
            // the label too.
            throw NotInRepository.Rule("SubmitBill.GetCargoCheckDaata");
        }

        public bool GetDaata(string dbName, string dbNameid)
        {
            throw NotInRepository.Rule("SubmitBill.GetDaata");
        }

        public bool IsAuditingBill(string dbName, string operatorETypeID, string billIndexType, string showReasonMx, string vchcode)
        {
            throw NotInRepository.Rule("SubmitBill.IsAuditingBill");
        }

        public bool AuditingBillOrderPayBill(string dbName, string operatorETypeID, string billIndexType, string vchcode)
        {
            throw NotInRepository.Rule("SubmitBill.AuditingBillOrderPayBill");
        }

        public string GerVchcodeById(string dbName, string billnumberid)
        {
            // Callers get no voucher code string; the lookup ends in the thrown exception.
            throw NotInRepository.Rule("SubmitBill.GerVchcodeById");
        }

        public bool updateBillDate(string dbName, string btypeid, string billDate)
        {
            throw NotInRepository.Rule("SubmitBill.updateBillDate");
        }

        public DataTable IsSubmitBillZH(string dbName, string billnumberid)
        {
            // The DataTable return type never reaches a caller, because the body throws before any
            // query.
            throw NotInRepository.Rule("SubmitBill.IsSubmitBillZH");
        }

        public bool IsSubmitBillQS(string dbName, string billType, string billnumberid)
        {
            throw NotInRepository.Rule("SubmitBill.IsSubmitBillQS");
        }

        public bool IsHHAuditBill(string dbName, string vchtype, string vchcode, string billDlyAccount)
        {
            throw NotInRepository.Rule("SubmitBill.IsHHAuditBill");
        }

        /// <summary>
        /// Built the same way as CMPostingCheck, but it calls AloneCMPosting and returns that
        /// call's DataTable.
        /// </summary>
        public DataTable CMPosting(string dbName, string loginID, string cmode, string vchcode, string editionname)
        {
            return PhoneInterFactory.CreatePhoneInterface(editionname).AloneCMPosting(cmode, new GraspBillDlyAccountObject { DbName = dbName, EditionName = editionname, Hid = vchcode });
        }

        public void CMPJDelData(RootObject m)
        {
            // This method returns void, so a caller sees the failure only as the exception thrown
            // here.
            throw NotInRepository.Rule("SubmitBill.CMPJDelData");
        }

        public bool UplodeFile(string dbName, string billNumberID, string editionName, string billImage, string billimage2, string billimage3, string billSignature)
        {
            throw NotInRepository.Rule("SubmitBill.UplodeFile");
        }

        public bool ExecSubmitBill(SubmitDraftBillObject m)
        {
            // The draft object m is not read before the throw.
            throw NotInRepository.Rule("SubmitBill.ExecSubmitBill");
        }

        public bool SubmitUserLocationData(SubmitUserLocationData model)
        {
            throw NotInRepository.Rule("SubmitBill.SubmitUserLocationData");
        }

        public int UpdateBillTime(string dbName, string billNumberID, string columnName)
        {
            throw NotInRepository.Rule("SubmitBill.UpdateBillTime");
        }

        public HashObject Update(DispatchBill modelBill)
        {
            // No HashObject is built; the call ends in the exception.
            throw NotInRepository.Rule("SubmitBill.Update");
        }

        public object WltSubmitBill(DispatchBill model)
        {
            throw NotInRepository.Rule("SubmitBill.WltSubmitBill");
        }

        public DataTable GetBillforAudit(string total_fees, string taskId, string total_others, object depatDefaultType, string current_user)
        {
            throw NotInRepository.Rule("SubmitBill.GetBillforAudit");
        }

        public bool SubmitBillReceipt(object member, object userId, object iVipType, object bSXSTK_2_9_x, object dETAILSIN)
        {
            throw NotInRepository.Rule("SubmitBill.SubmitBillReceipt");
        }

        public string GetDlyAccountStatus(string userId, string dateStep)
        {
            throw NotInRepository.Rule("SubmitBill.GetDlyAccountStatus");
        }

        public object SubmitSecurityInfo(DispatchBill securityBill)
        {
            throw NotInRepository.Rule("SubmitBill.SubmitSecurityInfo");
        }

        public void SubmitFinBillAction(string ent, string eID, string vch, string value, string billdate)
        {
            // This method returns void, so the exception is the only result a caller gets.
            throw NotInRepository.Rule("SubmitBill.SubmitFinBillAction");
        }

        public void UpdateSingelBill(string value1, string token, string planOID, string value2, string companyOID)
        {
            throw NotInRepository.Rule("SubmitBill.UpdateSingelBill");
        }

        public object InsertNote(string insertedTime, string bvisitLetterCode, string bTypeID, string bno, string startID)
        {
            throw NotInRepository.Rule("SubmitBill.InsertNote");
        }

        /// <summary>
        /// The label carries the method's own spelling, so error text and method name stay matched.
        /// </summary>
        public bool GetPrimaryProdectTotal(byte[] entityID, string timeYesterdayStr, string tYPE_MADE_VARNISH, string appKey, string serialNumber, string consumerNumber)
        {
            throw NotInRepository.Rule("SubmitBill.GetPrimaryProdectTotal");
        }

        public string GetPrimaryProdectReport(byte[] entityID, string timeYesterdayStr, string tYPE_MADE_VARNISH)
        {
            throw NotInRepository.Rule("SubmitBill.GetPrimaryProdectReport");
        }

        public object SubmitDispatchBill(DispatchBill model)
        {
            throw NotInRepository.Rule("SubmitBill.SubmitDispatchBill");
        }

        public bool NoticeCommonData(string departmentID, string pAD_Serial_number, string formNumber, string notice9407, string imageName)
        {
            // Like every throwing method above, this labels the exception with "SubmitBill."
            // followed by the method name.
            throw NotInRepository.Rule("SubmitBill.NoticeCommonData");
        }
    }
}
