/*
 * GetValue returns whatever data.Part yields for the key "ShelfLabel", unchanged.
 */
using WELRENIX;

namespace App.Instances
{
    public static class ShelfLabel
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("ShelfLabel");
    }
}
