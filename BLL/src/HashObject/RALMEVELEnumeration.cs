/*
 * Maps a dispatch reply number to its message text.
 */
namespace RALMEVEL.HashObject
{
    /// <summary>Messages of the dispatch replies, by number.</summary>
    public static class RALMEVELEnumeration
    {
        public static class Ret
        {
            public static string GetMessage(int number)
            {
                switch (number)
                {
                    // This text ends in ": ", leaving room for a reason to be appended.
                    case 33: return "The bill cannot be dispatched: ";
                    case 34: return "The dispatch failed.";
                    case 4045: return "The location could not be saved.";
                    // Any other number gets a generic text; for example, 12 gives "Error 12.".
                    default: return "Error " + number + ".";
                }
            }
        }
    }
}
