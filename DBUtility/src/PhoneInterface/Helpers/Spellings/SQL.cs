/*
 * Nests three report-text getters in Inventory and SalBill. Each is a method, not a property, and
 * passes its full dotted path to NotInRepository.Text.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>Report SQL texts of IxreDex_12_0 (hidden text: reading one fails, naming it).</summary>
    internal static class SQL
    {
        internal static class Inventory
        {
            public static string GetStockKWTypeAreaReport() { return NotInRepository.Text("SQL.Inventory.GetStockKWTypeAreaReport"); }
            public static string GetStockKWTypeAreaReportData() { return NotInRepository.Text("SQL.Inventory.GetStockKWTypeAreaReportData"); }
        }

        internal static class SalBill
        {
            public static string GetSaleBillGatherList() { return NotInRepository.Text("SQL.SalBill.GetSaleBillGatherList"); }
        }
    }
}
