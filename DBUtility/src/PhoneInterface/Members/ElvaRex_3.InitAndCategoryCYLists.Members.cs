namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3
    {
        /// <summary>
        /// The product query of the default and common stock places, built from its column and
        /// table parts (how the parts are put together is not in this repository).
        /// </summary>
        private string GetPType(string dbName, string columns, string tables, string joinColumn, string joinValue)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetPType");
        }
    }
}
