using System;

namespace EVTAVIA.Controllers
{
    public static class WebQuery_BillInfoDetail_BLL
    {
        /// <summary>Stores an imported face-sheet template: the statement is not in this repository.</summary>
        public static string UploadExcel(string token, Model.Web_Query.LodeTemplateImportExcelModel data, string logUrl)
        {
            throw new NotSupportedException("WebQuery_BillInfoDetail_BLL.UploadExcel: the face-sheet template statement is not in this repository");
        }
    }
}
