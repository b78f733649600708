/*
 * Its one query method, taking two strings, throws the exception Lacking.Of gives.
 */
using EVTAVIA.Controllers;
using System;
using System.Data;

namespace WLT.DAL
{
    public static class wltaninzxjhb
    {
        public static DataTable Tongyongcx(string v1, string v2)
        {
            throw Lacking.Of("wltaninzxjhb.Tongyongcx");
        }
    }
}
