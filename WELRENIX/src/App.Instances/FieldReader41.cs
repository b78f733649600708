/*
 * Read returns data.Part called with the key "FieldReader41", nothing more.
 */
using WELRENIX;

namespace App.Instances
{
    public static class FieldReader41
    {
        public static string Read(Initial_SQLTableInstallData data) => data.Part("FieldReader41");
    }
}
