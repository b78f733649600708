namespace DBUtility.PhoneInterface
{
    /// <summary>Key names and result codes of the replies the BLL builds for the phone app.</summary>
    public static class HanderNameDefine
    {
        // Keys of a reply (see PhoneInterFactory.ReturnMessageObject and PhoneUI).
        public const string ResultCode = "ResultCode";
        public const string ResultID = "ResultID";
        public const string ResultMessage = "ResultMessage";
        public const string ResultDetail = "ResultDetail";
        public const string ResultData = "ResultData";
        public const string NetSerialNumber = "NetSerialNumber";
        public const string ReportData = "ReportData";

        // Result codes: "0" success, "102" failure (the codes PhoneUI's callers pass).
        public const string ResultIDCheckFine = "0";
        public const string ResultIDCheckError = "102";

        // Column names of the customer check row, also the keys they are sent back under.
        public const string ChannelCheck = "ChannelCheck";
        public const string ApCheck = "ApCheck";
        public const string ArCheck = "ArCheck";

        /// <summary>The request field whose date is left out of a date-range check.</summary>
        public const string ExcludeDateTime = "ExcludeDateTime";

        /// <summary>What a carriage-return entity in a term list is replaced with.</summary>
        public const string MoneyDetailsDefineDncNout = "";

        // Messages.
        public const string CatchException = "Exception: ";
        public const string ReportException = "The report could not be built.";
        public const string SubmitException = "The data could not be saved.";
    }
}
