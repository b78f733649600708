/*
 * GetValue and Read both pass the install data to Part with the key "GlyphCrest".
 */
using WELRENIX;

namespace App.Instances
{
    public static class GlyphCrest
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("GlyphCrest");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("GlyphCrest");
    }
}
