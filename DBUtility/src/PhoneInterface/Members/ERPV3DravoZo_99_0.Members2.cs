using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class ERPV3DravoZo_99_0
    {
        // The basic-data fill without a SQLite file and the price types of this edition: their
        // steps and SQL are not in this repository.
        private bool FillBasicInfoData_Sqlite(string dbName, string typeId, string xiwaMaxNumber) { throw NotInRepository.Rule("ERPV3DravoZo_99_0.FillBasicInfoData_Sqlite"); }
        private DataTable GetPriceType(string dbName, string where) { throw NotInRepository.Rule("ERPV3DravoZo_99_0.GetPriceType"); }
    }
}
