using System.Data;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Members that the BLL, the web service, DispatchBillPubClass and the generated helper
    /// classes call on a phone interface, for which the first commit holds no query in any
    /// edition. Each is virtual so that an edition can supply its own; here each fails, naming
    /// itself, because its SQL or rule is not in this repository.
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        #region report SQL parts (called from the editions and the generated helpers)
        /// <summary>The task-count column of the plan report for a brand and branch.</summary>
        public virtual string GetTaskColumn(string brandId, string branchCode, string typeId, string alias) { throw NotInRepository.Rule(GetType().Name + ".GetTaskColumn"); }

        /// <summary>The condition for a "more" search (title, list column, search text).</summary>
        public virtual string BuildColligateQuery(string title, string columnName, string mores) { throw NotInRepository.Rule(GetType().Name + ".BuildColligateQuery"); }

        /// <summary>The condition that filters a bill report on the operation date instead of the voucher date.</summary>
        public virtual string GetFilter_BillReport_OperDateToVoucherDate(string dbName, string column, string billType) { throw NotInRepository.Rule(GetType().Name + ".GetFilter_BillReport_OperDateToVoucherDate"); }

        /// <summary>The department of a user.</summary>
        public virtual string GetUserDeptId(string dbName, string userId) { throw NotInRepository.Rule(GetType().Name + ".GetUserDeptId"); }

        /// <summary>The account set's kind (its type GUID).</summary>
        public virtual string GetTypes(string dbName) { throw NotInRepository.Rule(GetType().Name + ".GetTypes"); }

        /// <summary>The product-type GUID of a user's department.</summary>
        public virtual string GetDeptTypesGUID(string dbName, string userGuid) { throw NotInRepository.Rule(GetType().Name + ".GetDeptTypesGUID"); }

        /// <summary>The condition on the product types of all departments.</summary>
        public virtual string GetDeptTypesGUIDList(string dbName) { throw NotInRepository.Rule(GetType().Name + ".GetDeptTypesGUIDList"); }
        #endregion

        #region dispatch (SubmitBill, DeliveryBLL, BaseInterfaceBLL, DispatchBillPubClass, the dispatch controllers)
        /// <summary>Why a bill cannot be taken for dispatch ("" when it can).</summary>
        public virtual string DispatchUserGetBillCheckOne(string billBtypeId, string vchcode, string killId) { throw NotInRepository.Rule(GetType().Name + ".DispatchUserGetBillCheckOne"); }

        /// <summary>True when the bill is already taken for dispatch.</summary>
        public virtual bool DispatchUserGetBillCheck(string billBtypeId, string vchcode, string killId, string dbName) { throw NotInRepository.Rule(GetType().Name + ".DispatchUserGetBillCheck"); }

        /// <summary>Assigns the opened bill to the dispatch team.</summary>
        public virtual bool DispatchOpenBillAssign(DispatchUserGetBillObject model) { throw NotInRepository.Rule(GetType().Name + ".DispatchOpenBillAssign"); }

        /// <summary>The users to tell about a dispatched bill.</summary>
        public virtual DataTable GetDispatchBillUser(DispatchUserGetBillObject model) { throw NotInRepository.Rule(GetType().Name + ".GetDispatchBillUser"); }

        /// <summary>The message about a dispatched bill.</summary>
        public virtual DataTable GetSendMessageContent(DispatchUserGetBillObject model) { throw NotInRepository.Rule(GetType().Name + ".GetSendMessageContent"); }

        /// <summary>The account a phone user's return-bill query runs as, and its calculation data.</summary>
        public virtual string GetMobileAppCal(string dbName, string token, string userAccount, string state, string kind, out string appCalData) { throw NotInRepository.Rule(GetType().Name + ".GetMobileAppCal"); }

        /// <summary>The detail of the return sale bills of a dispatch request.</summary>
        public virtual DataTable GetReturnSaleBillDetailList(GetSaleBillDispatchData model) { throw NotInRepository.Rule(GetType().Name + ".GetReturnSaleBillDetailList"); }

        /// <summary>The finished bills of a dispatch car.</summary>
        public virtual object GetCarDispatchFinishBillList(CarDispatchFinishBillListModel model) { throw NotInRepository.Rule(GetType().Name + ".GetCarDispatchFinishBillList"); }

        /// <summary>The body detail of a dispatch bill.</summary>
        public virtual DataTable GetDispatchBillBodyDetail(GetDispatchBillCourse model) { throw NotInRepository.Rule(GetType().Name + ".GetDispatchBillBodyDetail"); }

        /// <summary>The bill type to store for a dispatch step; <paramref name="result"/> carries the reason.</summary>
        public virtual string DispatchStatus(string dbName, string editionName, string billType, string a, string b, ref string result) { throw NotInRepository.Rule(GetType().Name + ".DispatchStatus"); }

        /// <summary>The SQL of a dispatch step.</summary>
        public virtual string ExecDispatchOperStepSql(string dbName, string step) { throw NotInRepository.Rule(GetType().Name + ".ExecDispatchOperStepSql"); }

        /// <summary>The refund of a BS pick-up bill's dispatch (DispatchBillPubClass.SubmitBSBillBack); <paramref name="BillData"/> receives the bills.</summary>
        public virtual string SubmitBSBillBack(Model.Web_Query.SubmitBSBillBackModel model, ref System.Collections.Generic.List<DispatchData> BillData) { throw NotInRepository.Rule(GetType().Name + ".SubmitBSBillBack"); }
        #endregion

        #region other jobs of the web service and the BLL
        /// <summary>Adds a product to a user's favourites (T_ZB_PTypeCount; its columns are not in this repository).</summary>
        public virtual bool AddBelrator_PtypeCollection(string dbName, Belrator_PtypeCollectionEntity model) { throw NotInRepository.Rule(GetType().Name + ".AddBelrator_PtypeCollection"); }

        /// <summary>The display name of a report field's key (hidden text).</summary>
        public virtual string GetFieldName(string key) { return NotInRepository.Text("FieldName(" + key + ")"); }

        /// <summary>Records that a waybill was printed (or failed to).</summary>
        public virtual void PrintBill(int empNo, string waybillNumber, int exceptionType) { throw NotInRepository.Rule(GetType().Name + ".PrintBill"); }
        #endregion
    }
}
