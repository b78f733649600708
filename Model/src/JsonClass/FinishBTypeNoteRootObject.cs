/*
 * Holds a remark id, visit code, address, finish time and finish state, all as strings.
 */
namespace Model.JsonClass
{
    public class FinishBTypeNoteRootObject
    {
        public string BTypeRemarkID { get; set; }
        public string VisitLetterCode { get; set; }
        public string BremarkAddress { get; set; }
        public string FainshedTime { get; set; }
        public string BremarkFinishState { get; set; }
    }
}
