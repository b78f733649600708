/*
 * Holds five string values; IsMaxBillCodeChange is text rather than a bool, so readers must
 * interpret it.
 */
namespace Model.JsonClass
{
    public class GraspBillDlyAccountObject
    {
        public string EditionName { get; set; }
        public string IsMaxBillCodeChange { get; set; }
        public string AwSequence { get; set; }
        public string Hid { get; set; }
        public string DbName { get; set; }
    }
}
