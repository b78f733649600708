/*
 * TransitCompleteDispatchCarLoad hands its model straight to CompleteDispatchCarLoad and returns
 * that string. HaveHaleDispatch and IndentificationOfCheckDataQuantity throw
 * InvalidOperationException on every call, so their callers get an exception instead of a result.
 */
using System.Collections.Generic;
using DBUtility.PhoneInterface;
using static Model.Web_Query;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController
    {
        /// <summary>After the checks pass, the car load is completed.</summary>
        private string TransitCompleteDispatchCarLoad(CompleteDispatchCarLoadModel data)
        {
            return CompleteDispatchCarLoad(data);
        }

        /// <summary>
        /// Because the method throws, reason is never assigned here.
        /// </summary>
        private bool HaveHaleDispatch(BasePhoneInterface phone, Model.JsonClass.SubmitDispatchStop stop, ref string reason) { throw new System.InvalidOperationException("HaveHaleDispatch: the query it runs is not in this repository"); }

        private string IndentificationOfCheckDataQuantity(List<CheckedDispatchBillModel> checkData) { throw new System.InvalidOperationException("IndentificationOfCheckDataQuantity: the query it runs is not in this repository"); }
    }
}
