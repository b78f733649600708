/*
 * Read returns data.Part called with the key "FieldReader21", nothing more.
 */
using WELRENIX;

namespace App.Instances
{
    public static class FieldReader21
    {
        public static string Read(Initial_SQLTableInstallData data) => data.Part("FieldReader21");
    }
}
