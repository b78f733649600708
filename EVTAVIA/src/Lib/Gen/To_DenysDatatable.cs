/*
 * Grid-tree data and a DataTable built from a value and an integer; both methods throw the
 * exception Lacking.Of gives.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class To_DenysDatatable
    {
        public static object GetGridTreeData(object value)
        {
            throw Lacking.Of("To_DenysDatatable.GetGridTreeData");
        }

        public static DataTable CreateDataTable(object value, int v)
        {
            throw Lacking.Of("To_DenysDatatable.CreateDataTable");
        }
    }
}
