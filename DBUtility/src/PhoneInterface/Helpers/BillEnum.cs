/*
 * Holds eight bill-kind names as static string properties; each getter asks NotInRepository again
 * on every read, keyed by its own dotted class and member name, and keeps no copy.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of BillEnum that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class BillEnum
    {
        /// <summary>
        /// The key string must match "BillEnum." plus the property name, so renaming a property
        /// means renaming its key too.
        /// </summary>
        public static string TrialStartSO
        {
            get { return NotInRepository.Value<string>("BillEnum.TrialStartSO"); }
        }

        public static string TrialReturnSO
        {
            get { return NotInRepository.Value<string>("BillEnum.TrialReturnSO"); }
        }

        public static string SaleSO
        {
            get { return NotInRepository.Value<string>("BillEnum.SaleSO"); }
        }

        public static string SaleChargeSO
        {
            get { return NotInRepository.Value<string>("BillEnum.SaleChargeSO"); }
        }

        public static string SaleFCRO
        {
            get { return NotInRepository.Value<string>("BillEnum.SaleFCRO"); }
        }

        /// <summary>
        /// PlanRO, PlanSO and SaleDO call NotInRepository.Text instead of Value&lt;string&gt;, but
        /// use the same key form.
        /// </summary>
        public static string PlanRO { get { return NotInRepository.Text("BillEnum.PlanRO"); } }

        public static string PlanSO { get { return NotInRepository.Text("BillEnum.PlanSO"); } }

        public static string SaleDO { get { return NotInRepository.Text("BillEnum.SaleDO"); } }
    }
}
