/*
 * Holds a dispatch submission with login, time, mode and token strings. It has two lists of the
 * same DispatchData type under different names, DispatchData and DispatchList.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class SubmitSaleBillDispatchData
    {
        public List<DispatchData> DispatchData { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string LoginID { get; set; }
        public string DispatchTime { get; set; }
        public string SubmitType { get; set; }
        public string DispatchNoKey { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// Both lists are null unless set, and nothing keeps them in step.
        /// </summary>
        public List<Model.JsonClass.DispatchData> DispatchList { get; set; }
        public string UserAccount { get; set; }
        public string ProID { get; set; }
        public string DispatchMode { get; set; }
    }
}
