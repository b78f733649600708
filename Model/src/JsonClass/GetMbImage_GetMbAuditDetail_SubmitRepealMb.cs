/*
 * Holds six string identifiers and codes for one request, with no logic; unset values are null.
 */
namespace Model.JsonClass
{
    public class GetMbImage_GetMbAuditDetail_SubmitRepealMb
    {
        public string DbName { get; set; }
        public string BillId { get; set; }
        public string BillCode { get; set; }
        public string UserId { get; set; }
        public string SerialNo { get; set; }
        public string UserCode { get; set; }
    }
}
