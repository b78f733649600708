/*
 * result_flag neither reads nor changes result; it throws what Lacking.Of returns.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class MessageHelper
    {
        public static void result_flag(WebResResult result, string rEFUND_INIT_PARA)
        {
            throw Lacking.Of("MessageHelper.result_flag");
        }
    }
}
