using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0
    {
        // The band-type filter and the unit list of the hospital cashier queries (not in this repository).
        private string BandTypeDRIDWhere(object model) { throw NotInRepository.Rule("IxreDex_12_0.BandTypeDRIDWhere"); }
        private DataTable QueryUnitList(object model) { throw NotInRepository.Rule("IxreDex_12_0.QueryUnitList"); }
    }
}
