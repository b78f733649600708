/*
 * Carries CompanyID and IsExport as ints; each is 0 when not set.
 */
namespace Model
{
    public partial class Web_Query
    {
        public class GetRalmevelDataBoardByDispatchReportModel
        {
            public int CompanyID { get; set; }
            public int IsExport { get; set; }
        }
    }
}
