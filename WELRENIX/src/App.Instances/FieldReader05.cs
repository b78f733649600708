/*
 * Read returns data.Part called with the key "FieldReader05", nothing more.
 */
using WELRENIX;

namespace App.Instances
{
    public static class FieldReader05
    {
        public static string Read(Initial_SQLTableInstallData data) => data.Part("FieldReader05");
    }
}
