namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Constants of ERPA8Top_98_3's dispatch queries and IxreDex_12_0's history jobs. Values the
    /// repository does not hold: the dispatch-type and type codes are compared with request values
    /// and their real values cannot be told, so each holds its own name; ALLPARENTIDSGSQL is SQL
    /// text and fails naming itself.
    /// </summary>
    internal static class Define
    {
        /// <summary>The row count of a statement that changed nothing.</summary>
        public const int FAIL = 0;

        public const string SPACE = " ";

        /// <summary>Whether weights are converted on the way in / out (set from the account set's options before use).</summary>
        public static int isInConvert;

        public static int isOutConvert;

        public const string DISPATCHTYPE_CONSIGNMENTSHEET = "DISPATCHTYPE_CONSIGNMENTSHEET";

        public const string DISPATCHTYPE_INBOUNDBILL = "DISPATCHTYPE_INBOUNDBILL";

        public const string DISPATCHTYPE_OUTBOUNDBILL = "DISPATCHTYPE_OUTBOUNDBILL";

        public const string TYPE_PARENTID = "TYPE_PARENTID";

        public static string ALLPARENTIDSGSQL
        {
            get { return NotInRepository.Text("Define.ALLPARENTIDSGSQL"); }
        }
    }
}
