namespace DBUtility.WEBEditionName
{
    /// <summary>The names ElvaRex_3 gives its result tables (their texts are not in this repository: each holds its own name).</summary>
    internal static class ErrMessageEint
    {
        public const string ReturnTable = "ReturnTable";
        public const string btype_getrows = "btype_getrows";
        public const string btype_Select = "btype_Select";
        public const string employee_select = "employee_select";
        public const string vgrt_btype_Select = "vgrt_btype_Select";
    }
}
