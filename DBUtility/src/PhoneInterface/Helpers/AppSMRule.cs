namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of AppSMRule that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class AppSMRule
    {
        public static int DBBillParMarkQueryTypeDraft
        {
            get { return NotInRepository.Value<int>("AppSMRule.DBBillParMarkQueryTypeDraft"); }
        }

        public static int SelectAPARCheckBillBodyByNO
        {
            get { return NotInRepository.Value<int>("AppSMRule.SelectAPARCheckBillBodyByNO"); }
        }

        public static int GetTotalArrivalQtyByBAILT
        {
            get { return NotInRepository.Value<int>("AppSMRule.GetTotalArrivalQtyByBAILT"); }
        }

        public static int GetPTypeSerialTrace
        {
            get { return NotInRepository.Value<int>("AppSMRule.GetPTypeSerialTrace"); }
        }
    }
}
