namespace Model.CodeModel
{
    /// <summary>
    /// Reply codes and messages of the shop (ZENMEFEN) interfaces. The callers show no values:
    /// each constant holds its own name.
    /// </summary>
    public static class InterfaceReceive
    {
        public const string successCode = "successCode";
        public const string successMarkCodeInfo = "successMarkCodeInfo";
        public const string BaseDataError = "BaseDataError";
        public const string BaseDataErrorInfo = "BaseDataErrorInfo";
        public const string UnknownParametersError = "UnknownParametersError";
        public const string UnknownParametersErrorInfo = "UnknownParametersErrorInfo";
    }
}
