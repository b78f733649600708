namespace RALMEVEL_PAY
{
    /// <summary>One account record the payment platform lists.</summary>
    public class ResultPayGetAccountData
    {
        public string amount { get; set; }
    }
}
