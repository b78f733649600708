namespace DBUtility.WEBEditionName
{
    /// <summary>Product keys of IxreDex_12_0's model search; their values are not in this repository and each holds its own name.</summary>
    internal static class Constants
    {
        internal static class PtypeKey
        {
            public const string SI名称 = "SI名称";
            public const string S最小X = "S最小X";
            public const string S最大X = "S最大X";
            public const string S中置PTO输出 = "S中置PTO输出";
            public const string S位置 = "S位置";
        }
    }
}
