using System.Collections;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The data-package steps of MITEDEX_13_0.cs.</summary>
    partial class MITEDEX_13_0
    {
        // The product upload of this edition is a table (the base edition keeps a dictionary
        // under the same name).
        private new DataTable insertPtype;

        /// <summary>True when the table list names <paramref name="item"/>.</summary>
        private static bool Is_Version_Item(ArrayList tables, string item)
        {
            return tables != null && tables.Contains(item);
        }

        /// <summary>The place of <paramref name="item"/> in the table list (-1: not listed).</summary>
        private static int No_Version_Item(ArrayList tables, string item)
        {
            return tables == null ? -1 : tables.IndexOf(item);
        }

        /// <summary>A new, empty table.</summary>
        private static DataTable DataTableDataColumns()
        {
            return new DataTable();
        }

        // The interface's table list and the price tables of this edition: their lists and SQL are
        // not in this repository.
        private ArrayList InterfaceSpecification() { throw NotInRepository.Rule("MITEDEX_13_0.InterfaceSpecification"); }
        private bool QueryItem(string dbName, string typeId, string xiwaMaxNumber) { throw NotInRepository.Rule("MITEDEX_13_0.QueryItem"); }
        private DataTable PriceTypeData(string dbName, string where, string editionName) { throw NotInRepository.Rule("MITEDEX_13_0.PriceTypeData"); }
        private DataTable PriceType9PtypeData(string dbName, string where, string editionName) { throw NotInRepository.Rule("MITEDEX_13_0.PriceType9PtypeData"); }
    }
}
