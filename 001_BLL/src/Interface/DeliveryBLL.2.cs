using System.Collections.Generic;
using Model.JsonClass;

namespace BLL.Interface
{
    public partial class DeliveryBLL
    {
        /// <summary>
        /// Runs the dispatch workflow step <paramref name="step"/> for a return bill or a return
        /// payment (the web console's "fetch the logistics data again"): the account set is the one
        /// the return-bill or payment request names; <paramref name="connectionString"/> is the
        /// connection those requests carry. The outcome of the return-bill step is in
        /// <paramref name="retMsg"/>.
        /// </summary>
        public void UpdateBsData(string connectionString, DBUtility.DispatchBillPubClass.Steps step, string dispatchMode, SubmitSaleBillDispatchData model, SubmitSaleBillDispatchGatheringData modelGathering, Model.Web_Query.SubmitBSBillBackModel modelBSBillBack, SubmitBsGatheringModel modelBsGathering, out List<ReturnResData> returnData, out string returnGathering, out List<DispatchData> billData, out string retMsg)
        {
            returnData = new List<ReturnResData>();
            billData = new List<DispatchData>();
            returnGathering = "";
            retMsg = "";
            string dbName = string.IsNullOrEmpty(modelBSBillBack.DbName) ? modelBsGathering.DbName : modelBSBillBack.DbName;
            GetModeWorkFlowSortNum(dbName, step, dispatchMode, model ?? new SubmitSaleBillDispatchData(), modelGathering ?? new SubmitSaleBillDispatchGatheringData(),
                modelBSBillBack, modelBsGathering, ref returnData, ref returnGathering, ref billData, ref retMsg);
        }
    }
}
