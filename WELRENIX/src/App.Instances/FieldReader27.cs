/*
 * Read returns data.Part called with the key "FieldReader27", nothing more.
 */
using WELRENIX;

namespace App.Instances
{
    public static class FieldReader27
    {
        public static string Read(Initial_SQLTableInstallData data) => data.Part("FieldReader27");
    }
}
