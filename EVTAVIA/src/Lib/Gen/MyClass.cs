/*
 * ms_Rows throws what Lacking.Of returns, ignoring both arguments.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class MyClass
    {
        public static int ms_Rows(string v, string sAreaBtypesql)
        {
            throw Lacking.Of("MyClass.ms_Rows");
        }
    }
}
