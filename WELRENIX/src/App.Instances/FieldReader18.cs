/*
 * Read returns data.Part called with the key "FieldReader18", nothing more.
 */
using WELRENIX;

namespace App.Instances
{
    public static class FieldReader18
    {
        public static string Read(Initial_SQLTableInstallData data) => data.Part("FieldReader18");
    }
}
