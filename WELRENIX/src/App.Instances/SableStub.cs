/*
 * GetValue and Read each return data.Part for the key "SableStub", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class SableStub
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("SableStub");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("SableStub");
    }
}
