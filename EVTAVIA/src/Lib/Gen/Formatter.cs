/*
 * FormatToBase64 throws what Lacking.Of returns, ignoring both the text and the key.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class Formatter
    {
        public static string FormatToBase64(string v, object pRIVATE_KEY)
        {
            throw Lacking.Of("Formatter.FormatToBase64");
        }
    }
}
