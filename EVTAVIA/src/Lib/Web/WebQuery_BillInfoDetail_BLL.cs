namespace EVTAVIA.Controllers
{
    public static class WebQuery_BillInfoDetail_BLL
    {
        /// <summary>Stores an imported face-sheet template (the edition's LodeTemplateImportExcel) in the signed-in user's account set.</summary>
        public static string UploadExcel(string token, Model.Web_Query.LodeTemplateImportExcelModel data, string logUrl) => Editions.Web().LodeTemplateImportExcel(data, LoginTicket.Current.DbName);
    }
}
