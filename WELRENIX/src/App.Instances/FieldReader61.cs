/*
 * Read returns data.Part called with the key "FieldReader61", nothing more.
 */
using WELRENIX;

namespace App.Instances
{
    public static class FieldReader61
    {
        public static string Read(Initial_SQLTableInstallData data) => data.Part("FieldReader61");
    }
}
