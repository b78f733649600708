using System;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public static class Log_Exec_PublicSendSynchronousInterface
    {
        /// <summary>Sends a dispatch bill of lading to the synchronising interface: that interface is not in this repository.</summary>
        public static string DispatchBillofLading(Controller controller, object data)
        {
            throw new NotSupportedException("Log_Exec_PublicSendSynchronousInterface.DispatchBillofLading: the synchronising interface is not in this repository");
        }
    }
}
