namespace ZenraRo.Core.Helper
{
    /// <summary>Announces a changed SQL Server or port to the local API server (see ServiceHelper).</summary>
    public static class StartCommand
    {
        public static int MessagebroadCast(string virtualName, string sqlServer, string messagePort, string port)
        {
            return ServiceHelper.Send(string.Concat("VirtualName=", virtualName, ";SqlServer=", sqlServer, ";Port=", port), int.Parse(messagePort));
        }
    }
}
