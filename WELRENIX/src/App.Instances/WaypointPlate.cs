/*
 * GetValue and Read both ask the install data for its "WaypointPlate" part through Part, which
 * throws KeyNotFoundException naming it.
 */
using WELRENIX;

namespace App.Instances
{
    public static class WaypointPlate
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("WaypointPlate");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("WaypointPlate");
    }
}
