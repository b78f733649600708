namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of Proc_PhoneProc that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class Proc_PhoneProc
    {
        public static string Get_DispatchCarLoadBillList_SpellQuery
        {
            get { return NotInRepository.Value<string>("Proc_PhoneProc.Get_DispatchCarLoadBillList_SpellQuery"); }
        }

        public static string Get_DispatchCarLoadBillList { get { return "Get_DispatchCarLoadBillList"; } }
    }
}
