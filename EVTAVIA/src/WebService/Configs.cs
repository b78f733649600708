namespace EVTAVIA
{
    /// <summary>
    /// Values of the expense-bill audit (Bill_Index_Audit): the success message, and the department
    /// type the audit query takes, which this repository does not hold (reading it fails naming it).
    /// </summary>
    public static class Configs
    {
        public static string DepatDefaultType
        {
            get { return NotInRepository.Value<string>("Configs.DepatDefaultType"); }
        }

        public static string BillOperationSuccess
        {
            get { return "操作成功"; }
        }
    }
}
