namespace DBUtility.PhoneInterface
{
    /// <summary>Flags, messages and cashier types of the hospital edition (not in this repository: reading one fails, naming it).</summary>
    internal static class Pubilc
    {
        internal static class Flag
        {
            public static string FlagFail { get { return NotInRepository.Text("Pubilc.Flag.FlagFail"); } }
            public static string FlagSuccess { get { return NotInRepository.Text("Pubilc.Flag.FlagSuccess"); } }
        }

        internal static class Message
        {
            public static string Systemerror { get { return NotInRepository.Text("Pubilc.Message.Systemerror"); } }
        }

        internal static class CashierType
        {
            public static string Hospitalized { get { return NotInRepository.Text("Pubilc.CashierType.Hospitalized"); } }
            public static int Registration { get { return NotInRepository.Number("Pubilc.CashierType.Registration"); } }
        }
    }
}
