/*
 * GetValue and Read both ask the install data for its "YarnStub" part through Part, which throws
 * KeyNotFoundException naming it.
 */
using WELRENIX;

namespace App.Instances
{
    public static class YarnStub
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("YarnStub");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("YarnStub");
    }
}
