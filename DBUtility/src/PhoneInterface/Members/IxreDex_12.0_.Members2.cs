namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0
    {
        // Product kinds of the price-type query (not in this repository: reading one fails, naming it).
        private static string 高拨 { get { return NotInRepository.Text("IxreDex_12_0.高拨"); } }
        private static string 盛风 { get { return NotInRepository.Text("IxreDex_12_0.盛风"); } }
    }
}
