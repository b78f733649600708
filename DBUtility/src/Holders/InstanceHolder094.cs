using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder094
    {
        public static string Get(DispatchUserGetBillObject model) => model.LoginID;

        public static string Get(GetApprovedRootObject model) => model.LoginID;

        public static string Get(GetAttendanceTeamSetAndTimeListModel model) => model.LoginID;

        public static string Get(GetBTypeAPARTotalObject model) => model.sid;

        public static string Get(GetBTypeDaySaleModel model) => model.LoginID;

        public static string Get(GetBillReportOfBillHeadObject model) => model.ModelName;

        public static string Get(GetDaySaleBTypeList model) => model.LoginID;

        public static string Get(GetDaySalePTypeList model) => model.LoginID;

        public static string Get(GetDispatchBillListModel model) => model.LoginID;

        public static string Get(GetDispatchBillStatusListModel model) => model.LoginID;

        public static string Get(GetOrderReportOfBTypeObject model) => model.LoginID;

        public static string Get(GetPTypeHistorySaleReportObject model) => model.shandh;

        public static string Get(GetPTypeImageRootListObject model) => model.LoginID;

        public static string Get(GetSaleDetailReportRootObject model) => model.LoginID;

        public static string Get(GetSerialTrackOnLineRootObject model) => model.LoginID;

        public static string Get(GetStatsBoardOfBuyReportObject model) => model.LoginID;

        public static string Get(GetStatsBoardOfInstantSumReportsObject model) => model.LoginID;

        public static string Get(GetStockDetailReportRootObject model) => model.LoginID;

        public static string Get(GetTaskScheduleReportObject model) => model.LoginID;

        public static string Get(LookBTypeNoteRootObject model) => model.LoginID;

        public static string Get(SendMessageOpenBill model) => model.LoginID;

        public static string Get(SubmitExchangePrizeBillObject model) => model.LoginID;

        public static string Get(TodayDataaRootObject model) => model.LoginId;

        public static string GetHBatch(GetPTypeHistorySaleReportObject model) => model.shandh;

        public static string GetValue(GetCollectionTotalSumReportObj model) => model.printno;

        public static string GetValue(GetOrderReportOfPTypeObject model) => model.PTypeID;

        public static string GetValue(GetStockAreaReportRootObject model) => model.LoginID;

        public static string GetValue(GetStockDetailReportRootObject model) => model.LoginID;

        public static string GetValue(GetTaskScheduleReportObject model) => model.LoginID;

        public static string GetValue(LossCustomerReportObject model) => model.UserID;

        public static string Invoke(GetApprovedRootObject model) => model.LoginID;

        public static string Invoke(GetAuditBillQty model) => model.LoginID;

        public static string Invoke(GetBTypeLendPTypeReportObject model) => model.Mid;

        public static string Invoke(GetBTypeWaitBillGatherListModel model) => model.LoginID;

        public static string Invoke(GetBillReportOfBillHeadObject model) => model.ModelName;

        public static string Invoke(GetCollectionTotalSumReportObj model) => model.printno;

        public static string Invoke(GetDispatchBillStatusListModel model) => model.LoginID;

        public static string Invoke(GetEmployeeSaleReportRootObject model) => model.LoginID;

        public static string Invoke(GetOrderReportOfPTypeObject model) => model.PTypeID;

        public static string Invoke(GetPTypeHistorySaleReportObject model) => model.shandh;

        public static string Invoke(GetUserSignDataUserListObject model) => model.UserId;

        public static string Invoke(PubInterModel model) => model.LoginID;

        public static string Invoke(SubmitPickBillData model) => model.LoginID;

        public static string Read(GetBTypeLendPTypeReportObject model) => model.Mid;

        public static string Read(GetCostReportRootObject model) => model.LoginID;

        public static string Read(GetDispatchBillListModel model) => model.LoginID;

        public static string Read(GetOrderReportOfBTypeObject model) => model.LoginID;

        public static string Read(GetSaleBillDispatchData model) => model.UserLoginId;

        public static string Read(GetSaleDetailReportRootObject model) => model.LoginID;

        public static string Read(GetStatsBoardOfInstantSumReportsObject model) => model.LoginID;

        public static string Read(GetTaskScheduleReportObject model) => model.LoginID;
    }
}
