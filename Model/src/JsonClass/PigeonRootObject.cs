/*
 * Holds signValue and pdaName with text fields and IsDel, a bool that is false unless set.
 */
namespace Model.JsonClass
{
    public class PigeonRootObject
    {
        public string signValue { get; set; }
        public string pdaName { get; set; }
        public bool IsDel { get; set; }
        public string pdatype { get; set; }
        public string PigeonDeclare { get; set; }
        public string PigeonProgress { get; set; }
        public string ServiceAppend { get; set; }
        public string ServiceRanking { get; set; }
        public string Pigeon { get; set; }
    }
}
