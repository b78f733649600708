namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Status codes of the WMS bills that WebEditionQueryProvider puts into its SQL. The product's
    /// numbers are not in this repository and cannot be told from the uses: each holds the plainest
    /// distinct number, in the order the code names them.
    /// </summary>
    internal static class QuariMexBillStatusCode
    {
        public const int Initialization = 0;
        public const int ToDispatch = 1;
        public const int ForArtificial = 2;
        public const int Completed = 3;
        public const int Error = 4;
        public const int Cancel = 5;
        public const int Backout = 6;
        public const int WmsUploadFailed = 7;
    }
}
