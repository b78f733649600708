/*
 * GetValue returns whatever data.Part yields for the key "OrbitTicket", unchanged.
 */
using WELRENIX;

namespace App.Instances
{
    public static class OrbitTicket
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("OrbitTicket");
    }
}
