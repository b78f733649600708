using System.Configuration;
using System.Net.Sockets;
using System.Text;

namespace ZenraRo.Core.Helper
{
    /// <summary>
    /// Tells the local API server about changed settings: one UTF-8 datagram to 127.0.0.1 on the
    /// port of setting ServiceMessagePort (11111 when unset).
    /// </summary>
    public class ServiceHelper
    {
        private static readonly ServiceHelper Instance = new ServiceHelper();

        public static ServiceHelper GetInstance()
        {
            return Instance;
        }

        public int SendMessage(string message)
        {
            int port;
            if (!int.TryParse(ConfigurationManager.AppSettings["ServiceMessagePort"], out port))
            {
                port = 11111;
            }
            return Send(message, port);
        }

        internal static int Send(string message, int port)
        {
            using (UdpClient client = new UdpClient())
            {
                byte[] data = Encoding.UTF8.GetBytes(message);
                return client.Send(data, data.Length, "127.0.0.1", port);
            }
        }
    }
}
