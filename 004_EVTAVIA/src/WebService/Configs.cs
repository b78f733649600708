namespace EVTAVIA
{
    /// <summary>
    /// Values of the expense-bill audit (Bill_Index_Audit) that this repository does not hold: the
    /// department type the audit query takes and the success message. Reading one fails naming it.
    /// </summary>
    public static class Configs
    {
        public static string DepatDefaultType
        {
            get { return NotInRepository.Value<string>("Configs.DepatDefaultType"); }
        }

        public static string BillOperationSuccess
        {
            get { return NotInRepository.Value<string>("Configs.BillOperationSuccess"); }
        }
    }
}
