using Model.JsonClass;
using DBUtility.PhoneInterface;

namespace DBUtility
{
    /// <summary>
    /// The dispatch steps the phone classes (PhoneInterface) call and the fields they fill. The
    /// first commit holds none of these steps' SQL or procedures: each one fails, naming itself.
    /// </summary>
    public partial class DispatchBillPubClass
    {
        /// <summary>Submits a bill's index record (the applet's bill submission).</summary>
        public bool BillIndexSubmit(Belrator_DispatchBillCourse Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.BillIndexSubmit");
        }

        /// <summary>Submits a bill's body record.</summary>
        public bool BillBodySubmit(Belrator_DispatchBillBodyDetail Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.BillBodySubmit");
        }

        /// <summary>Submits a bill for dispatch.</summary>
        public bool SubmitBillDispatch(SubmitBillDispatchDataModel Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.SubmitBillDispatch");
        }

        /// <summary>Writes the supply record of a dispatched bill.</summary>
        public bool SupplyDispatchBill(DispatchWriteGraspBillModel Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.SupplyDispatchBill");
        }

        /// <summary>Cancels the dispatch of an audited dispatch bill.</summary>
        public bool BillCancel(DispatchWriteGraspBillModel Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.BillCancel");
        }

        /// <summary>Deletes the temporary waybill of a cancelled delivery bill.</summary>
        public bool DeleteFHDTemporyWayBill(Belrator_DispatchBillCourse Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.DeleteFHDTemporyWayBill");
        }

        /// <summary>Clears a cancelled delivery bill by hand.</summary>
        public bool ManualClearFHT(DispatchWriteGraspBillModel Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.ManualClearFHT");
        }

        /// <summary>Writes the course record of a purchase dispatch step.</summary>
        public bool WriteDispatchBillCourse(Belrator_DispatchBillCourse Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.WriteDispatchBillCourse");
        }

        /// <summary>Writes the product summary of a purchase dispatch step.</summary>
        public bool WriteGraspProductSumUp(DispatchWriteGraspBillModel Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.WriteGraspProductSumUp");
        }

        public partial class Belrator_DispatchBillCourse
        {
            // The applet submission's fields (procedure-style pr_ names).
            public string pr_collcode { get; set; }
            public string pr_bill_code { get; set; }
            public string pr_bill_id { get; set; }
            public string pr_usercode { get; set; }
            public Steps pr_step { get; set; }
            public string pr_bill_typeid_s { get; set; }
            public string pr_comid { get; set; }
            public string pr_explain1 { get; set; }
            public string pr_remark { get; set; }

            // The delivery-bill cancellation's fields.
            public string DBName { get; set; }
            public string BillNo { get; set; }
            public string ModifyUserNo { get; set; }
            public string Remarks { get; set; }
            public Steps steps { get; set; }
            public string SubBusinessName { get; set; }
            public string ModifyUserName { get; set; }
            public string DataSource { get; set; }
            public string LogInfo { get; set; }

            // The purchase dispatch (stop and recover) fields.
            public string AccountSetNumber { get; set; }
            public string TransactionStamp { get; set; }
            public string SumUpBillEntryStamp { get; set; }
            public string CurWareHouse { get; set; }
            public Steps CreateBillState { get; set; }
            public string ReceiptsType { get; set; }
            public string BillCreateUser { get; set; }
            public string Remark { get; set; }
            public string BillCreateUserXMLConfig { get; set; }
        }

        public partial class Belrator_DispatchBillBodyDetail
        {
            public string pr_collcode { get; set; }
            public string pr_corpid { get; set; }
            public string pr_bill_code { get; set; }
            public string pr_bill_id { get; set; }
        }

        public partial class SubmitBillDispatchDataModel
        {
            public string pr_collcode { get; set; }
            public string pr_corpid { get; set; }
            public string pr_bill_code { get; set; }
            public string pr_billid { get; set; }
            public string pr_dispatch_comid { get; set; }
            public string pr_userid { get; set; }
            public string pr_data_format { get; set; }
        }

        public partial class UpdateBelratorKHTBillIndexModel
        {
            public string pr_collcode { get; set; }
            public string pr_bill_code { get; set; }
            public string pr_bill_id { get; set; }
            public string pr_usercode { get; set; }
            public string pr_remark { get; set; }
            public string pr_dispatch_comid { get; set; }
            public string pr_userid { get; set; }
            public string DBName { get; set; }
            public string BillNo { get; set; }
            public string ModifyUserNo { get; set; }
            public string SubBusinessName { get; set; }
        }
    }
}
