/*
 * Writes the message into the given ResponseData in place, replacing any earlier message.
 */
using EVTAVIA.Controllers;

namespace EVVOLIA.Common
{
    public static class JsonMessageCommonFunction
    {
        public static void AddJsonMessage(ResponseData data, string message)
        {
            data.Message = message;
        }
    }
}
