using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0785
    {
        public static void Send(SendMessageXG sender, DataTable users, SendMessageXG.SendMessageDispatchModel model) => sender.SendDispatchMessage(users, model);

        public static void Invoke(SendMessageXG sender, DataTable users, SendMessageXG.SendMessageDispatchModel model) => sender.SendDispatchMessage(users, model);
    }
}
