/*
 * Forwards bill submission, audit, note and report calls to the dal field of this partial class.
 * WltSubmitBill, SubmitSecurityInfo, InsertNote and SubmitDispatchBill pass their result through
 * Reply to produce a HashObject. The other members hand back the data layer's value unchanged.
 * None of these calls takes a DbName.
 */
using DBUtility.PhoneInterface;
using Model.JsonClass;
using RALMEVEL.HashObject;
using System;
using System.Data;

namespace BLL.Interface
{
    public partial class SubmitBill
    {
        public HashObject Update(DispatchBill modelBill)
        {
            // The data layer's HashObject is returned as is, without Reply, unlike the other
            // DispatchBill submissions in this file.
            return dal.Update(modelBill);
        }

        public HashObject WltSubmitBill(DispatchBill model)
        {
            return Reply(dal.WltSubmitBill(model));
        }

        public DataTable GetBillforAudit(string total_fees, string taskId, string total_others, object depatDefaultType, string current_user)
        {
            return dal.GetBillforAudit(total_fees, taskId, total_others, depatDefaultType, current_user);
        }

        /// <summary>
        /// All five arguments are typed object and reach the data layer untouched, so their shape
        /// is only checked there.
        /// </summary>
        public bool SubmitBillReceipt(object member, object userId, object iVipType, object bSXSTK_2_9_x, object dETAILSIN)
        {
            return dal.SubmitBillReceipt(member, userId, iVipType, bSXSTK_2_9_x, dETAILSIN);
        }

        public string GetDlyAccountStatus(string userId, string dateStep)
        {
            return dal.GetDlyAccountStatus(userId, dateStep);
        }

        public HashObject SubmitSecurityInfo(DispatchBill securityBill)
        {
            return Reply(dal.SubmitSecurityInfo(securityBill));
        }

        public void SubmitFinBillAction(string ent, string eID, string vch, string v, string billdate)
        {
            // Returns nothing, so a failure shows up only as an exception from the data layer.
            dal.SubmitFinBillAction(ent, eID, vch, v, billdate);
        }

        public void UpdateSingelBill(string v1, string token, string planOID, string v2, string companyOID)
        {
            // Like SubmitFinBillAction, this reports no result, and any exception propagates to
            // the caller.
            dal.UpdateSingelBill(v1, token, planOID, v2, companyOID);
        }

        public HashObject InsertNote(string insertedTime, string bvisitLetterCode, string bTypeID, string bno, string startID)
        {
            return Reply(dal.InsertNote(insertedTime, bvisitLetterCode, bTypeID, bno, startID));
        }

        public bool GetPrimaryProdectTotal(byte[] entityID, string timeYesterdayStr, string tYPE_MADE_VARNISH, string appKey, string serialNumber, string consumerNumber)
        {
            // The entity id arrives as a byte array and is forwarded as is, together with the date
            // string and codes.
            return dal.GetPrimaryProdectTotal(entityID, timeYesterdayStr, tYPE_MADE_VARNISH, appKey, serialNumber, consumerNumber);
        }

        public string GetPrimaryProdectReport(byte[] entityID, string timeYesterdayStr, string tYPE_MADE_VARNISH)
        {
            return dal.GetPrimaryProdectReport(entityID, timeYesterdayStr, tYPE_MADE_VARNISH);
        }

        public HashObject SubmitDispatchBill(DispatchBill model)
        {
            return Reply(dal.SubmitDispatchBill(model));
        }

        public bool NoticeCommonData(string departmentID, string pAD_Serial_number, string formNumber, string notice9407, string imageName)
        {
            return dal.NoticeCommonData(departmentID, pAD_Serial_number, formNumber, notice9407, imageName);
        }

    }
}
