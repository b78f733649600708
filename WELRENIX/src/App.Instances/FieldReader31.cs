/*
 * Read returns data.Part called with the key "FieldReader31", nothing more.
 */
using WELRENIX;

namespace App.Instances
{
    public static class FieldReader31
    {
        public static string Read(Initial_SQLTableInstallData data) => data.Part("FieldReader31");
    }
}
