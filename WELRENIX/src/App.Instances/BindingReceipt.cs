/*
 * GetValue returns data.Part called with the key "BindingReceipt".
 */
using WELRENIX;

namespace App.Instances
{
    public static class BindingReceipt
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("BindingReceipt");
    }
}
