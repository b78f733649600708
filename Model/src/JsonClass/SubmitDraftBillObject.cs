/*
 * Holds a draft bill's database, edition, number and type strings, plus three independent image
 * strings, any of which may be null.
 */
namespace Model.JsonClass
{
    public class SubmitDraftBillObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string Billnumberid { get; set; }
        public string Billtype { get; set; }
        public string BillImage { get; set; }
        public string BillImage2 { get; set; }
        public string BillImage3 { get; set; }
    }
}
