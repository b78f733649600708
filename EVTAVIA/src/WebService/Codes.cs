namespace EVTAVIA
{
    /// <summary>Expense bill types of SubmitMoneyBill (0: the request names none).</summary>
    public enum MMBillType
    {
        销售收款 = 1,
    }

    /// <summary>The print-server formats a receipt bill is printed in.</summary>
    public enum VPrinterServerStatus
    {
        BSXSTK_2_9_x,
    }

    /// <summary>States of a print-service upload.</summary>
    public enum PDA_ws
    {
        正常,
    }

    /// <summary>States of a bill on the phone.</summary>
    public enum BelratorState_PDA_web
    {
        揽货转单,
    }

    /// <summary>Whether a customer memo is submitted as a bill (InsertBTypeNote).</summary>
    public static class BSubmitState
    {
        public const int Submit = 1;
    }

    /// <summary>The kind of a note bill (InsertBTypeNote).</summary>
    public static class TypeSign
    {
        public const string Bno = "Bno";
    }

    /// <summary>Reply codes of the memo, trip and VIP-card methods.</summary>
    public static class EnmuReturn
    {
        public static class ProgramCode
        {
            public const string ProExist = "ProExist";
        }
    }

    /// <summary>Replies of the print upload.</summary>
    public static class ResBack
    {
        public const string JsonParseDataSuccess = "数据解析成功";
        public const string JsonParseDataDetectExceptionHappen = "数据解析发生异常";

        /// <summary>The value a print upload's empty pay type takes (not in this repository).</summary>
        public static string PC_indexBak
        {
            get { return NotInRepository.Value<string>("ResBack.PC_indexBak"); }
        }
    }
}
