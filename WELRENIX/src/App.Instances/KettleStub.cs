/*
 * GetValue and Read each return data.Part for the key "KettleStub", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class KettleStub
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("KettleStub");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("KettleStub");
    }
}
