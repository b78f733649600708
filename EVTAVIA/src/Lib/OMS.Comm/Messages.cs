using EVTAVIA.Controllers;

namespace OMS.Comm
{
    public static class Messages
    {
        /// <summary>The formats of the refund page's serial numbers: GUIDN is the GUID's "N" (digits only) format; the date format is not in this repository.</summary>
        public static class DateText
        {
            public static string DATETIME18 { get { throw Lacking.Of("OMS.Comm.Messages.DateText.DATETIME18"); } }
            public static string GUIDN { get { return "N"; } }
        }
    }
}
