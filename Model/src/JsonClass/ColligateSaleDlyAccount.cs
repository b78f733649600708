/*
 * String-only record of sale account fields, a task state and a Data string; no field is parsed or
 * validated here.
 */
namespace Model.JsonClass
{
    public class ColligateSaleDlyAccount
    {
        public string WLT_MCODE1 { get; set; }
        public string WLT_MCODE2 { get; set; }
        public string CanSaleMoney { get; set; }
        public string WLT_MDATE { get; set; }
        public string TaskState { get; set; }
        public string Description { get; set; }
        public string Data { get; set; }
        public string MethodTag { get; set; }
    }
}
