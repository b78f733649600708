/*
 * Carries database, edition and check-code strings for a dispatch bill detail query.
 */
namespace Model.JsonClass
{
    public class GetDispatchBillDetailObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string CheckCode { get; set; }
    }
}
