/*
 * GetValue and Read each return data.Part for the key "UnitInsignia", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class UnitInsignia
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("UnitInsignia");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("UnitInsignia");
    }
}
