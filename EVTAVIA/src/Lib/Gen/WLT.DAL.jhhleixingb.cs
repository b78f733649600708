/*
 * Two query methods returning DataTable, one taking two strings and one taking one; each throws
 * the exception Lacking.Of gives.
 */
using EVTAVIA.Controllers;
using System;
using System.Data;

namespace WLT.DAL
{
    public static class jhhleixingb
    {
        public static DataTable Tongyongcx(string v1, string v2)
        {
            throw Lacking.Of("jhhleixingb.Tongyongcx");
        }

        public static DataTable Tongyongcx1(string v)
        {
            throw Lacking.Of("jhhleixingb.Tongyongcx1");
        }
    }
}
