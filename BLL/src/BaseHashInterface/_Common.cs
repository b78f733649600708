using System.Collections.Generic;
using System.Data;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace BaseHashInterface
{
    /// <summary>The customer (BType) data calls of the edition class.</summary>
    public static class _Common
    {
        /// <summary>The images of a customer.</summary>
        public static DataTable GetData(BasePhoneInterface phone, string bTypeId, string unit)
        {
            return phone.GetBTypeImageList(bTypeId, unit);
        }

        public static Dictionary<string, object> GetWorkBenchBTypeColligateData(BasePhoneInterface phone, GetWorkBenchBTypeColligateDataObject model)
        {
            return phone.GetWorkBenchBTypeColligateData(model);
        }

        /// <summary>The receivable and payable check of a customer.</summary>
        public static DataTable GetDataTablesubmitData(BasePhoneInterface phone, GetBTypeAPARTotalObject model, string sumTotal)
        {
            return phone.GetBTypeAPARTotal(model, sumTotal);
        }

        /// <summary>Saves the reason a work bench left unfinished: true when added, false when updated.</summary>
        public static bool AddGongSiBTypeUnitOkUnFinishReasonForXmlByGongSiBTypeUnitValuename(BasePhoneInterface phone, SubmitWorkBenchUnfinishedReasonObject model)
        {
            return phone.SubmitWorkBenchUnfinishedReason(model);
        }
    }
}
