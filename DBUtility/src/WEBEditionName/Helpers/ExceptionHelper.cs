using System;

namespace DBUtility.WEBEditionName
{
    internal static class ExceptionHelper
    {
        /// <summary>The text ElvaRex_3's jobs hand back for an exception: its message.</summary>
        public static string ExceptionDispose(Exception ex) { return ex.Message; }
    }
}
