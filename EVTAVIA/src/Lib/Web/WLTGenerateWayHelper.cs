using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>Runs a data-board data set: the data-set definitions are not in this repository.</summary>
    public static class WLTGenerateWayHelper
    {
        public static DataTable GenerateWayForOutbound(string datasetName, object model, ref int rowCount, ref decimal totalCount, string clientIp, string outputFormat)
        {
            throw new NotSupportedException("WLTGenerateWayHelper.GenerateWayForOutbound: the definition of data set '" + datasetName + "' is not in this repository");
        }
    }
}
