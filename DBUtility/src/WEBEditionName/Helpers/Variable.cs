namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Bill-type codes the editions compare dispatch bill types with. The product's code is not in
    /// this repository and cannot be told from the uses: it holds its own name.
    /// </summary>
    internal static class Variable
    {
        public const string PUR_DlyOrder = "PUR_DlyOrder";
    }
}
