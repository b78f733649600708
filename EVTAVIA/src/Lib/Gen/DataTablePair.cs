/*
 * Holds two DataTables, set by the constructor and replaceable through the public setters.
 */
using System.Data;

namespace EVTAVIA.Controllers
{
    public class DataTablePair<T1, T2>
    {
        public DataTable dataTable1 { get; set; }

        public DataTable dataTable2 { get; set; }

        public DataTablePair(DataTable dataTable1, DataTable dataTable2)
        {
            this.dataTable1 = dataTable1;
            this.dataTable2 = dataTable2;
        }
    }
}
