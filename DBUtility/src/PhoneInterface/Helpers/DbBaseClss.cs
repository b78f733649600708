namespace DBUtility.PhoneInterface
{
    /// <summary>The dispatch bill's SQL texts, columns and confirm states (hidden text: reading one fails, naming it).</summary>
    internal static class DbBaseClss
    {
        public static string Belrator_DispatchBilCourse_GetDataByTransactionStamp { get { return NotInRepository.Text("DbBaseClss.Belrator_DispatchBilCourse_GetDataByTransactionStamp"); } }
        public static string Belrator_DispatchBill_IsExitStamp { get { return NotInRepository.Text("DbBaseClss.Belrator_DispatchBill_IsExitStamp"); } }
        public static string Belrator_DispatchBill_UpdateByStamp { get { return NotInRepository.Text("DbBaseClss.Belrator_DispatchBill_UpdateByStamp"); } }
        public static string Column_ConfirmStatus { get { return "ConfirmStatus"; } }
        public static string Column_CurWareHouse { get { return "CurWareHouse"; } }

        /// <summary>The confirm states of a dispatch bill: each one's text is its name, its stored number is not in this repository.</summary>
        internal static class Belrator_DispatchBill_ConfirmStatus
        {
            public static readonly ConfirmStatus 审核通过 = new ConfirmStatus("审核通过");
            public static readonly ConfirmStatus 正在审核 = new ConfirmStatus("正在审核");
            public static readonly ConfirmStatus 超时失败 = new ConfirmStatus("超时失败");
            public static readonly ConfirmStatus 退回修改 = new ConfirmStatus("退回修改");
        }

        internal sealed class ConfirmStatus
        {
            private readonly string name;

            public ConfirmStatus(string name)
            {
                this.name = name;
            }

            public int IntParse()
            {
                return NotInRepository.Number("DbBaseClss.Belrator_DispatchBill_ConfirmStatus." + name);
            }

            public string StringParse()
            {
                return name;
            }
        }
    }
}
