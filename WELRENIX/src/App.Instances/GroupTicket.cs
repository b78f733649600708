/*
 * GetValue and Read both pass the install data to Part with the key "GroupTicket".
 */
using WELRENIX;

namespace App.Instances
{
    public static class GroupTicket
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("GroupTicket");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("GroupTicket");
    }
}
