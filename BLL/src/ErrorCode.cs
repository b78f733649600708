namespace BLL
{
    /// <summary>
    /// Codes, keys, separators and messages of the bill, dispatch and report replies
    /// (GetBusinessInReport). Codes "0" success and "1" failure; list columns "" mean all columns.
    /// </summary>
    public static class ErrorCode
    {
        // Result codes.
        public const string StrReturnSuccess = "0";
        public const string StrReturnFailed = "1";
        public const string IntSuccess = "0";
        public const string IntErrorCode = "1";
        public const string ApRetSuccess = "0";

        // Numbers.
        public const int NumZero = 0;
        public const int NumOne = 1;
        public const int NumTwelve = 12;

        // Text pieces of the id lists handed to the data classes: 1,2 becomes ('1','2').
        public const string SingleQuote = "'";
        public const string Comma = ",";
        public const string QuoteComma = "','";
        public const string ApRetSplitChar = ",";
        public const string ApRetSqlSplitChar = "','";
        public const string ApRetBillIdList = "('";
        public const string DApRetSql2 = "')";
        public const string EmptyBillIdList = "('')";
        /// <summary>The bill id that stands for "no bill".</summary>
        public const string strOne = "0";

        // Filters.
        public const string ValidatorAll = "0";
        public const string ValidatorOwn = "1";
        public const string BillTypeAll = "0";
        public const string ComputeFilter = "";
        public const string DateFormat = "yyyy-MM-dd";

        // Columns kept in the lists ("" keeps all columns).
        public const string ApRetBillListRows = "";
        public const string ApRetBillBodyRows = "";
        public const string ApRetDispatchBillRows = "";
        public const string ApRetRejectionReasonObject = "";

        // Keys of the report replies, also the column names they are read from.
        public const string DataHashorderBillType = "OrderBillType";
        public const string DataHashCustomerName = "CustomerName";
        public const string DataHashFleetName = "FleetName";
        public const string DataHashCarDriverman = "CarDriverman";
        public const string DataHashCheckFillPortion = "CheckFillPortion";
        public const string DataHashMouseId = "MouseId";
        public const string DataHashOrderBillList = "OrderBillList";
        public const string DataHashValidatorID = "ValidatorID";
        public const string DataHashCheckType = "CheckType";
        public const string DataHashMonth = "Month";
        public const string DataHashWeek = "Week";
        public const string DataHashStartTime = "StartTime";
        public const string DataHashEndTime = "EndTime";
        public const string DataHashPlanTotal = "PlanTotal";
        public const string DataHashFinishTotal = "FinishTotal";
        public const string DataHashRateTotal = "RateTotal";
        public const string apRetStartTimeObject = "MinDateTime";
        public const string apRetEndTimeObject = "MaxDateTime";

        // Totals of the task-schedule report (DataTable.Compute over its PlanQty, FinishQty and Rate columns).
        public const string SumPlanExpression = "Sum(PlanQty)";
        public const string SumFinishExpression = "Sum(FinishQty)";
        public const string SumRateExpression = "Avg(Rate)";

        // Messages.
        public const string IntHandleFailed = "The request could not be handled.";
        public const string IntParaNull = "A required parameter is empty.";
        public const string IntConnectionFailed = "The database could not be reached.";
        public const string IntSysErrCode = "System error.";
        public const string IntDataTransitionError = "The data could not be converted: ";
        public const string NoDataMessage = "No data.";
        public const string DapRetAppendData = "The bill is in use and cannot be cancelled.";
        public const string GetBillListByQCodeFailed = "The bills of the serial number could not be read.";
        public const string GetBillReportOfBillListFailed = "The bill-type report could not be read.";
        public const string GetBillReportOfBillBodyFailed = "The bill report could not be read.";
        public const string GetDispatchCarInfoFailed = "The dispatch bill could not be read.";
        public const string GetDispatchBillCourseFailed = "The transport route could not be read.";
        public const string TaskScheduleReportFailed = "The dispatch report could not be read.";
        public const string DistributionUpDataLog = "DistributionUpData";
    }
}
