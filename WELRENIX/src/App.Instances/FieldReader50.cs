/*
 * Read returns data.Part called with the key "FieldReader50", nothing more.
 */
using WELRENIX;

namespace App.Instances
{
    public static class FieldReader50
    {
        public static string Read(Initial_SQLTableInstallData data) => data.Part("FieldReader50");
    }
}
