using System;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Settings of the query and data-board registration pages. The add-on's own tables (OMS) are
    /// in the signed-in user's account-set database. The values the registration server answers
    /// with, and its account list and token, are not in this repository: reading one fails naming it.
    /// </summary>
    public static class Config
    {
        public static string OMS_ConnectionString
        {
            get { return DBUtility.PubConstant.GetConnectionString(LoginTicket.Current.DbName); }
        }

        public static string megerBoardAccountnos { get { return NotHeld("megerBoardAccountnos"); } }
        public static string WebApiToken { get { return NotHeld("WebApiToken"); } }
        public static string WebApiReturnSuccessCode { get { return NotHeld("WebApiReturnSuccessCode"); } }
        public static string WebApiReturnire_accountno_isnotbind { get { return NotHeld("WebApiReturnire_accountno_isnotbind"); } }
        public static string WebApiReturnComplicationError { get { return NotHeld("WebApiReturnComplicationError"); } }
        public static string WebApiReturnire_ErrorAccountNo { get { return NotHeld("WebApiReturnire_ErrorAccountNo"); } }
        public static string WebApiReturnError { get { return NotHeld("WebApiReturnError"); } }

        private static string NotHeld(string name)
        {
            throw new NotSupportedException("Config." + name + ": the value is not in this repository");
        }
    }
}
