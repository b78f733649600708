using System.Configuration;
using System.Data;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace EVTAVIA.InterFaceService
{
    /// <summary>
    /// Where the brand receivable reports (7.2) read: the edition class of appSettings
    /// "EditionName" and the account set of appSettings "DbName".
    /// </summary>
    public class NpoTran
    {
        public static string DbName
        {
            get { return ConfigurationManager.AppSettings["DbName"]; }
        }

        public BasePhoneInterface NpoConn()
        {
            return PhoneInterFactory.CreatePhoneInterface(ConfigurationManager.AppSettings["EditionName"]);
        }
    }

    /// <summary>The brand receivable and prepayment reports (7.2), each by the edition's query of the same name.</summary>
    public static class InterFaceMain
    {
        /// <summary>The customer's receivable/payable balance. The edition's query takes no brand or team.</summary>
        public static DataTable GetBTypeARAPTotalBalance(BasePhoneInterface phone, string bTypeId, string headTypeId, string brandId, string temId, string userGuid)
        {
            return phone.GetBTypeARAPTotalBalance(NpoTran.DbName, userGuid, headTypeId, bTypeId);
        }

        public static DataTable GetBTypeBrandYSTotal(BasePhoneInterface phone, BTypeBrandYSTotal para)
        {
            return phone.GetBTypeBrandYSTotal(para);
        }

        public static object GetBTypeBrandYSArApSumTotal(BasePhoneInterface phone, BTypeBrandYSArApSumTotal para)
        {
            Totals t = new Totals();
            t.Data = phone.GetBTypeBrandYSArApSumTotal(para, ref t.SumBeforeTotal, ref t.SumAddTotal, ref t.SumReduceTotal, ref t.SumTotal, ref t.Count, int.MaxValue, 1);
            return t;
        }

        public static object GetBTypeBrandYSArApTotal(BasePhoneInterface phone, BTypeBrandYSArApSumTotal para)
        {
            Totals t = new Totals();
            t.Data = phone.GetBTypeBrandYSArApTotal(para, ref t.SumBeforeTotal, ref t.SumAddTotal, ref t.SumReduceTotal, ref t.SumTotal, ref t.Count, int.MaxValue, 1);
            return t;
        }

        public static object GetBTypeBrandYSArApTotalDetail(BasePhoneInterface phone, BTypeBrandYSArApTotalDetail para)
        {
            Totals t = new Totals();
            t.Data = phone.GetBTypeBrandYSArApTotalDetail(para, ref t.SumBeforeTotal, ref t.Count, int.MaxValue, 1);
            return t;
        }

        public static object GetBTypeBrandArApSumTotal(BasePhoneInterface phone, BTypeBrandYSArApSumTotal para)
        {
            Totals t = new Totals();
            t.Data = phone.GetBTypeBrandArApSumTotal(para, ref t.SumBeforeTotal, ref t.SumAddTotal, ref t.SumReduceTotal, ref t.SumTotal, ref t.Count, int.MaxValue, 1);
            return t;
        }

        public static object GetBTypeBrandArApTotal(BasePhoneInterface phone, BTypeBrandYSArApSumTotal para)
        {
            Totals t = new Totals();
            t.Data = phone.GetBTypeBrandArApTotal(para, ref t.SumBeforeTotal, ref t.SumAddTotal, ref t.SumReduceTotal, ref t.SumTotal, ref t.Count, int.MaxValue, 1);
            return t;
        }

        public static object GetBTypeBrandArApTotalDetail(BasePhoneInterface phone, BTypeBrandYSArApTotalDetail para)
        {
            Totals t = new Totals();
            t.Data = phone.GetBTypeBrandArApTotalDetail(para, ref t.SumBeforeTotal, ref t.Count, int.MaxValue, 1);
            return t;
        }

        /// <summary>A report's rows (all of them, on one page) with its totals.</summary>
        private class Totals
        {
            public DataTable Data;
            public string SumBeforeTotal = "";
            public string SumAddTotal = "";
            public string SumReduceTotal = "";
            public string SumTotal = "";
            public int Count;
        }
    }

    /// <summary>The reply of the brand receivable reports when the request names no organisation: no rows.</summary>
    public static class InterFaceMarLink
    {
        public const string _Nothing = "[]";
    }
}
