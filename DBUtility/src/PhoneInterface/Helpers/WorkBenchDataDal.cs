using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The workbench data of a day (12.0 edition). Its query is not in this repository: it fails, naming itself.</summary>
    internal class WorkBenchDataDal
    {
        public DataSet ListSelectTheData(string queryDate)
        {
            throw NotInRepository.Rule("WorkBenchDataDal.ListSelectTheData");
        }
    }
}
