/*
 * Fifteen fields: IsDel is the only bool and defaults to false, while the rest, including RegTime,
 * LogTime and the Max and Min values, are strings that need parsing before comparison.
 */
namespace Model
{
    public class Pigeon
    {
        public bool IsDel { get; set; }
        public string pdatype { get; set; }
        public string PigeonDeclare { get; set; }
        public string PigeonProgress { get; set; }
        public string ServiceAppend { get; set; }
        public string ServiceRanking { get; set; }
        public string Pigeon1 { get; set; }
        public string RegTime { get; set; }
        public string Sn { get; set; }
        public string BF { get; set; }
        public string Max_Lng_BF { get; set; }
        public string LogTime { get; set; }
        public string wg_num { get; set; }
        public string Max_Wtemp_BF { get; set; }
        public string Min_Wtemp_BF { get; set; }
    }
}
