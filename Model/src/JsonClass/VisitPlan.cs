/*
 * Three string identifiers, each null until set.
 */
namespace Model.JsonClass
{
    public class VisitPlan
    {
        public string ID { get; set; }
        public string Number { get; set; }
        public string ItemNumber { get; set; }
    }
}
