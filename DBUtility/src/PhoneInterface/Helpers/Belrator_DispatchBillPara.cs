namespace DBUtility.PhoneInterface
{
    /// <summary>The dispatch bill's database kinds and SQL texts (not in this repository: reading one fails, naming it).</summary>
    internal static class Belrator_DispatchBillPara
    {
        internal static class DataBaseConstKey
        {
            public static int MySql连接常量 { get { return NotInRepository.Number("Belrator_DispatchBillPara.DataBaseConstKey.MySql连接常量"); } }
        }

        internal static class DataBavliseBase
        {
            public static string DispatchBill_UpateConfirmFailByStamp { get { return NotInRepository.Text("Belrator_DispatchBillPara.DataBavliseBase.DispatchBill_UpateConfirmFailByStamp"); } }
        }
    }
}
