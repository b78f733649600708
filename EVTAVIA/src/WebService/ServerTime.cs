namespace EVTAVIA
{
    /// <summary>The reply of GetDateTime: the server's clock.</summary>
    public class ServerTime
    {
        public string STime { get; set; }
    }
}
