/*
 * Two pass-through queries that hand a request model to the given edition object and return its
 * result unchanged; the caller picks the edition, so a null phone throws NullReferenceException.
 */
using System.Collections.Generic;
using System.Data;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace BaseHashInterface
{
    /// <summary>The customer (BType) queries of the edition class.</summary>
    public static class _Inquery
    {
        public static DataTable GetCheckPhoneBType(BasePhoneInterface phone, GetCheckPhoneBTypeObject model)
        {
            return phone.GetCheckPhoneBType(model);
        }

        public static Dictionary<string, object> GetPictureBTypeLendPTypeReport(BasePhoneInterface phone, GetBTypeLendPTypeReportObject model)
        {
            return phone.GetBTypeLendPTypeReport(model);
        }
    }
}
