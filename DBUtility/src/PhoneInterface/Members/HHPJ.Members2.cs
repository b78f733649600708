namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0
    {
        /// <summary>The contractor filter of a worker's employees (how it is built is not in this repository).</summary>
        private string GetContractorid(string childEmployee, string other)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetContractorid");
        }
    }
}
