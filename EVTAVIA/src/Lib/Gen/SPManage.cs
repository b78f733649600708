/*
 * GetIntance is a settable static that stays null until a caller assigns it; SP_EncrptySign throws
 * Lacking.Of's exception.
 */
using System;

namespace EVTAVIA.Controllers
{
    public class SPManage
    {
        public static SPManage GetIntance { get; set; }

        public string SP_EncrptySign(string accountno)
        {
            throw Lacking.Of("SPManage.SP_EncrptySign");
        }
    }
}
