using System.Data;
using Model.JsonClass;
using DBUtility.PhoneInterface;

namespace DBUtility
{
    /// <summary>
    /// The dispatch steps the web app's dispatch controllers call and the fields they fill. Where a
    /// step of this class already does the job under another name, the controllers' name calls it;
    /// the steps whose SQL or rule the first commit does not hold fail, naming themselves.
    /// </summary>
    public partial class DispatchBillPubClass
    {
        public DispatchBillPubClass()
        {
        }

        /// <summary>The class for the signed-in user (the name the controllers pass).</summary>
        public DispatchBillPubClass(string loginUser)
        {
            LoginUser = loginUser;
        }

        /// <summary>The signed-in user the class was made for, if any.</summary>
        public string LoginUser { get; private set; }

        /// <summary>A new instance (the controllers' factory name).</summary>
        public static DispatchBillPubClass Ini()
        {
            return new DispatchBillPubClass();
        }

        // The course record of a step: SaveDispatchBillCourse under the controllers' names.
        public bool AddBelratorDispatchBillCourse(Belrator_DispatchBillCourse Model) { return SaveDispatchBillCourse(Model); }
        public bool AddBelrator_DispatchBillCourse(Belrator_DispatchBillCourse Model) { return SaveDispatchBillCourse(Model); }
        public bool Belrator_DispatchBillCourseI(Belrator_DispatchBillCourse Model) { return SaveDispatchBillCourse(Model); }
        public bool SetDispatchBillData(Belrator_DispatchBillCourse Model) { return SaveDispatchBillCourse(Model); }

        // The body record of a dispatch bill: SubmitDispatchBillBodyDetail under the controllers' names.
        public bool AddBelrator_DispatchBillBodyDetail(Belrator_DispatchBillBodyDetail Model) { return SubmitDispatchBillBodyDetail(Model); }
        public bool AddDispatchBillBodyDetail(Belrator_DispatchBillBodyDetail Model) { return SubmitDispatchBillBodyDetail(Model); }
        public bool SetDispatchBillData(Belrator_DispatchBillBodyDetail Model) { return SubmitDispatchBillBodyDetail(Model); }

        /// <summary>The bill index update: UpdateBelratorKHTBillIndex.</summary>
        public bool UpdateKHTBillIndex(UpdateBelratorKHTBillIndexModel Model) { return UpdateBelratorKHTBillIndex(Model); }

        // The dispatch data submission: SubmitBillDispatchData.
        public bool Belrator_Dispatch(SubmitBillDispatchDataModel Model) { return SubmitBillDispatchData(Model); }
        public bool ThreeSubmit(SubmitBillDispatchDataModel Model) { return SubmitBillDispatchData(Model); }

        /// <summary>The queue record a bill is written from: DispatchWriteGraspBill.</summary>
        public bool InsertWriteGraspBillModel(DispatchWriteGraspBillModel Model) { return DispatchWriteGraspBill(Model); }

        /// <summary>Unloads a car's goods of a bill (updates the bill's records).</summary>
        public bool Belrator_DispatchBillInfoGrasp(DispatchWriteGraspBillModel Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.Belrator_DispatchBillInfoGrasp");
        }

        /// <summary>Updates the body records of a car-load bill's dispatch.</summary>
        public bool UpdateBelratorDispatchBillBodyDetail(Belrator_DispatchBillBodyDetail Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.UpdateBelratorDispatchBillBodyDetail");
        }

        /// <summary>Works out (and unless isOnlyCal is "1" stores) the driver's index of a dispatch.</summary>
        public bool UpdateBelratorDriverKHTIndexDispatchNew(UpdateBelratorKHTBillIndexModel Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.UpdateBelratorDriverKHTIndexDispatchNew");
        }

        /// <summary>Writes the log index of a bill by its number.</summary>
        public bool InsertManyWayLogIndexByBillNumber(DispatchWriteGraspBillModel Model)
        {
            throw NotInRepository.Rule("DispatchBillPubClass.InsertManyWayLogIndexByBillNumber");
        }

        /// <summary>
        /// The body (detail) rows of a car-load bill, read from the table and connection the
        /// dispatch controller reads them from.
        /// </summary>
        public DataTable GetCarLoadBillDetailTable(string carLoadBillId, string dbName)
        {
            using (DbContext db = new DbContext(ConfigHelper.SqlConnStr, dbName))
            {
                return db.ExecuteDataTable("select * from T_BelratorDispatchBillBodyDetail where CarLoadBillId=@CarLoadBillId", new { CarLoadBillId = carLoadBillId });
            }
        }

        public partial class Belrator_DispatchBillCourse
        {
            // The order dispatch cancellation's fields.
            public string DispatchSN { get; set; }
            public string BillSN { get; set; }
            public string BuyerAccount { get; set; }
            public Steps Step { get; set; }
            public string StepName { get; set; }
            public string OperatorName { get; set; }
            public string Title { get; set; }

            // The dispatch application's fields.
            public string C_ID { get; set; }
            public string DBD_ID { get; set; }
            public string SBD_ID { get; set; }
            public string DBC_ID { get; set; }
            public Steps S_Step { get; set; }
            public string S_Name { get; set; }
            public string S_UserCode { get; set; }
            public string DBC_Remark { get; set; }
            public string DBC_Source { get; set; }

            // The car-load dispatch's fields.
            public string 临时DataContext { get; set; }
            public string DispatchCarInfoTableId { get; set; }
            public string CarLoadBillId { get; set; }
            public string VehicleNo { get; set; }
            public string OperateName { get; set; }
            public string OperateUserId { get; set; }
            public string 返回前台提示 { get; set; }

            // The no-dispatch-needed plan's fields.
            public string 单据流程表记录员 { get; set; }
            public string 单据ID { get; set; }
            public string 单据编号 { get; set; }
            public string 仓库ID { get; set; }
            public Steps 单据流程 { get; set; }
            public string 单据流程说明 { get; set; }
            public string 操作人 { get; set; }
            public string 外部链接ID { get; set; }
            public string 外部单据编号 { get; set; }

            // The unloading's fields.
            public string CurUserID { get; set; }
            public string CarID { get; set; }
            public string NowSenderID { get; set; }
            public string ReceiverUserID { get; set; }
            public Steps CurrStepEnt { get; set; }
            public string CarLoadType { get; set; }

            // The OA dispatch's fields.
            public string UnitCode { get; set; }
            public string BillDispatchCode { get; set; }
            public string MainDispatchCode { get; set; }
            public string MainCarCode { get; set; }
            public string State { get; set; }
            public string UserCode { get; set; }
            public string Memo { get; set; }
        }

        public partial class Belrator_DispatchBillBodyDetail
        {
            public string C_ID { get; set; }
            public string C_Name { get; set; }
            public string DBD_ID { get; set; }
            public string SBD_ID { get; set; }
            public string 临时DataContext { get; set; }
            public string LoginUser { get; set; }
            public string DispatchCarInfoTableId { get; set; }
            public string CarLoadBillId { get; set; }
            public string 单据明细表记录员 { get; set; }
            public string 仓库ID { get; set; }
            public string 单据ID { get; set; }
            public string 单据编号 { get; set; }
            public string UnitCode { get; set; }
            public string ChildUnitCode { get; set; }
            public string BillDispatchCode { get; set; }
            public string MainDispatchCode { get; set; }
        }

        public partial class SubmitBillDispatchDataModel
        {
            public string UnitCode { get; set; }
            public string ChildUnitCode { get; set; }
            public string BillDispatchCode { get; set; }
            public string MainDispatchCode { get; set; }
            public string DataSource { get; set; }
            public string State { get; set; }
            public string 临时DataContext { get; set; }
            public string LoginUser { get; set; }
            public string DispatchCarInfoTableId { get; set; }
            public string CarLoadBillId { get; set; }
            public string DriverUserId { get; set; }
            public string DispatchDate { get; set; }
            public string isPickModify { get; set; }
        }

        public partial class UpdateBelratorKHTBillIndexModel
        {
            // The order dispatch cancellation's fields.
            public string UserID { get; set; }
            public string DispatchSN { get; set; }
            public string BillSN { get; set; }
            public string Originator { get; set; }
            public string Beneficiary { get; set; }
            public string OriginatorName { get; set; }
            public string BeneficiaryName { get; set; }

            // The OA dispatch's fields.
            public string UnitCode { get; set; }
            public string BillDispatchCode { get; set; }
            public string MainDispatchCode { get; set; }
            public string Remark { get; set; }
            public string State { get; set; }
            public string DataSource { get; set; }

            // The car-load dispatch's fields.
            public string 临时DataContext { get; set; }
            public string DispatchCarLoadCourseId { get; set; }
            public string CarLoadBillId { get; set; }
            public string 激活值传入carid { get; set; }
            public string isOnlyCal { get; set; }
            public string 激活值传入driveruserid { get; set; }
            public string 激活值传入dispatchdate { get; set; }

            // The unloading's fields.
            public string CurUserID { get; set; }
            public string NowSenderID { get; set; }
            public string CurrPositionLongitude { get; set; }
            public string CurrPositionLatitude { get; set; }
            public string YiCiID { get; set; }
            public string YiCiName { get; set; }

            // The save-dispatch-car fields.
            public string ConText { get; set; }
            public string CBillID { get; set; }
            public string CBillType { get; set; }
            public string CSpecPropJZ { get; set; }
            public string CStates { get; set; }
            public string CNotes { get; set; }
            public string CRem { get; set; }
        }
    }
}
