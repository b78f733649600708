using System.Collections.Generic;
using Model.JsonClass;

namespace BLL.Interface
{
    public partial class DeliveryBLL
    {
        /// <summary>
        /// The dispatch workflow step for a return bill or a return payment (the web console's
        /// "fetch the logistics data again"). Nothing in this repository shows what it runs for
        /// those steps (GetModeWorkFlowSortNum has no case for them), so it fails naming itself.
        /// </summary>
        public void UpdateBsData(string connectionString, DBUtility.DispatchBillPubClass.Steps step, string dispatchMode, SubmitSaleBillDispatchData model, SubmitSaleBillDispatchGatheringData modelGathering, Model.Web_Query.SubmitBSBillBackModel modelBSBillBack, SubmitBsGatheringModel modelBsGathering, out List<ReturnResData> returnData, out string returnGathering, out List<DispatchData> billData, out string retMsg)
        {
            throw new System.NotSupportedException("DeliveryBLL.UpdateBsData: what the " + step + " step runs is not in this repository");
        }
    }
}
