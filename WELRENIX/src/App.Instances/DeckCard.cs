/*
 * GetValue and Read both pass the install data to Part with the key "DeckCard".
 */
using WELRENIX;

namespace App.Instances
{
    public static class DeckCard
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("DeckCard");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("DeckCard");
    }
}
