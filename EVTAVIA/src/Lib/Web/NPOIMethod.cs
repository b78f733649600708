/*
 * Builds the parts of binary .xls exports through NPOI's HSSF model: a workbook first, then sheets
 * and cell styles created inside that workbook.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace EVTAVIA.Controllers
{
    /// <summary>Workbook parts of the .xls exports.</summary>
    public static class NPOIMethod
    {
        public static HSSFWorkbook CreateHSSFWorkbook()
        {
            return new HSSFWorkbook();
        }

        public static ISheet CreateSheet(HSSFWorkbook workbook, string name)
        {
            return workbook.CreateSheet(name);
        }

        /// <summary>Thin borders on all sides, centred text.</summary>
        public static ICellStyle CreateNormalCellStyle(HSSFWorkbook workbook)
        {
            // Each call adds a new style to the workbook, so one style should be created once and
            // shared by all the cells that need it.
            ICellStyle style = workbook.CreateCellStyle();
            style.BorderTop = BorderStyle.Thin;
            style.BorderBottom = BorderStyle.Thin;
            style.BorderLeft = BorderStyle.Thin;
            style.BorderRight = BorderStyle.Thin;
            style.Alignment = HorizontalAlignment.Center;
            style.VerticalAlignment = VerticalAlignment.Center;
            return style;
        }
    }
}
