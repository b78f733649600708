namespace Maticsoft.BLL
{
    /// <summary>System parameters of ElvaRex_3's check-table report.</summary>
    internal static class SystemParams
    {
        /// <summary>The decimals of quantities; the setting it reads is not in this repository.</summary>
        public static int DecimalPointQTY { get { return global::DBUtility.NotInRepository.Value<int>("Maticsoft.BLL.SystemParams.DecimalPointQTY"); } }
    }
}
