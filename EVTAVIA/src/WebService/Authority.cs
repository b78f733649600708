using System;
using Model;

namespace EVTAVIA
{
    /// <summary>Checks the phone user's right to the sales, receivable and cash reports.</summary>
    public class Authority
    {
        /// <summary>
        /// The privileged user's name. It is not in this repository; a value made anew each time
        /// the service starts stands for it, so no request can name it and the privileged path
        /// stays closed.
        /// </summary>
        public static readonly string VIP = Guid.NewGuid().ToString("N");

        /// <summary>
        /// True when the user holds the phone report right. The table of the users' phone rights
        /// is not in this repository, so no user holds it.
        /// </summary>
        public bool JudgementAPPAuthority(string userName, OperationResults results, int messageId)
        {
            return false;
        }
    }

    /// <summary>One line of the data-package update reply.</summary>
    public class Successs
    {
        public string ID { get; set; }
    }
}
