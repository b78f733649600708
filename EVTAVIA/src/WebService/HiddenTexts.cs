namespace EVTAVIA
{
    /// <summary>Message texts of the product, notice and prize-voucher methods, by number (hidden).</summary>
    public static class MessageClass
    {
        public static string GetMobilePara(int id)
        {
            return NotInRepository.Value<string>("MessageClass " + id);
        }
    }

    /// <summary>Texts (formats, SQL fragments) of the plan, daily and customer methods, by number (hidden).</summary>
    public static class GetCustomErrrMsg
    {
        public static string GetFormatMsg(int id)
        {
            return NotInRepository.Value<string>("GetCustomErrrMsg " + id);
        }
    }

    /// <summary>A message by number as the JSON reply of the VIP-card, plan and customer methods (hidden).</summary>
    public static class JsonToFormat
    {
        public static string FormatJson(int id)
        {
            return NotInRepository.Value<string>("JsonToFormat " + id);
        }
    }

    /// <summary>Error texts of the photo list (hidden).</summary>
    public static class StructuralErroCodeClass
    {
        public static string Erro_70975
        {
            get { return NotInRepository.Value<string>("StructuralErroCodeClass 70975"); }
        }
    }

    /// <summary>Bill hints by number (hidden).</summary>
    public static class GetOperationBack
    {
        public static string GetBillHint(string id)
        {
            return NotInRepository.Value<string>("GetOperationBack " + id);
        }
    }
}
