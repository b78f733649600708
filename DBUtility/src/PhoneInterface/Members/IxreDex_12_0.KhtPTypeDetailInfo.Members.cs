namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0
    {
        /// <summary>The product table of a unit (which table a unit keeps its products in is not in this repository).</summary>
        private string GetTableName(string unit)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetTableName");
        }
    }
}
