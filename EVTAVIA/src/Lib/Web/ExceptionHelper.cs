/*
 * Reports the message of the deepest exception in an InnerException chain.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class ExceptionHelper
    {
        /// <summary>The message of the innermost exception.</summary>
        public static string ExceptionMessage(Exception ex)
        {
            while (ex.InnerException != null) ex = ex.InnerException;
            // For a wrapper holding a database error, this is the database error's message.
            return ex.Message;
        }
    }
}
