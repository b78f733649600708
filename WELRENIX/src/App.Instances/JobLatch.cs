/*
 * GetValue and Read each return data.Part for the key "JobLatch", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class JobLatch
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("JobLatch");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("JobLatch");
    }
}
