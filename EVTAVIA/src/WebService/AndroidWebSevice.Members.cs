using System;
using System.Data;
using System.Diagnostics;
using System.Web.Services;
using Model.JsonClass;

namespace EVTAVIA
{
    /// <summary>
    /// The members of the web service that its pieces call and none of them holds. The class's
    /// attributes stand here, in the piece that builds whatever the others wait for, so that the
    /// pieces that build are served as a script service (JSON) from the start.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>The number rounded to two decimals (half away from zero), as text with two decimals.</summary>
        private static string MathRound(ref decimal num)
        {
            num = Math.Round(num, 2, MidpointRounding.AwayFromZero);
            return num.ToString("0.00");
        }

        /// <summary>The big-bag rows of a print upload (a JSON array of objects) as a table; none: an empty table.</summary>
        private static DataTable GetBigBag_model(string bigBagData)
        {
            if (string.IsNullOrEmpty(bigBagData)) return new DataTable();
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(bigBagData) ?? new DataTable();
        }

        /// <summary>The over-mill value of a red-reversal; how an organisation's column gives it is not in this repository.</summary>
        private static string GetOverMills(string orgId, string column)
        {
            return NotInRepository.Value<string>("AndroidWebSevice.GetOverMills");
        }

        // The two reconciliation steps of the integrated sales platform (MCWS) day account. The
        // platform's interface is not in this repository, so each step reports that and fails.
        private static bool OperateDlyAccountQudaoRebateCash(AndroidWebSevice service, RootObject back, string serialNumber, ref string canSaleMoney, ref string message)
        {
            message = "MCWS " + serialNumber + ": the integrated sales platform interface is not in this repository";
            return false;
        }

        private static bool OperateDlyAccountColligateSale(AndroidWebSevice service, RootObject back, string serialNumber, ref string canSaleMoney, ref string message)
        {
            message = "MCWS " + serialNumber + ": the integrated sales platform interface is not in this repository";
            return false;
        }

        /// <summary>Reports what a web method did to the trace log.</summary>
        private void SystemPush(object sender, BelratorCallBackEventArgs e)
        {
            Trace.WriteLine(e.ProcessType + ": " + e.Message, "AndroidWebSevice");
        }
    }

    /// <summary>The client-portrait upload (75).</summary>
    public static class UserPortrayalMaDao
    {
        /// <summary>The store the portraits go to is not in this repository, so an upload fails.</summary>
        public static void upload(UploadUserPortrayalObject portrayal)
        {
            throw new NotSupportedException("UserPortrayalMaDao.upload: the client-portrait store is not in this repository");
        }
    }
}
