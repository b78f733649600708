/*
 * Supplies fifteen read-only SQL texts for the dispatch-percentage list and the open-bill checks.
 * Each getter calls NotInRepository.Value<string> with its own dotted class-and-property name. It
 * keeps no state, so every read repeats the call. Several texts come as a base text and a ParTwo
 * or ParThree partner.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of ElvaRex_3's dispatch-percentage and open-bill checks; the texts are not in this repository, so each fails naming itself.</summary>
    internal static class WEBSkinResource
    {
        /// <summary>
        /// Every name argument spells WEBSkinResource plus the property name. A rename must change
        /// both, or the argument no longer matches its property.
        /// </summary>
        public static string LiBangBillSql { get { return NotInRepository.Value<string>("WEBSkinResource.LiBangBillSql"); } }

        /// <summary>
        /// GetDispatchPercentageParTwo, ParThree and List are separate texts with separate keys;
        /// none is built from another.
        /// </summary>
        public static string GetDispatchPercentageParTwo { get { return NotInRepository.Value<string>("WEBSkinResource.GetDispatchPercentageParTwo"); } }

        public static string GetDispatchPercentageParThree { get { return NotInRepository.Value<string>("WEBSkinResource.GetDispatchPercentageParThree"); } }

        public static string GetDispatchPercentageList { get { return NotInRepository.Value<string>("WEBSkinResource.GetDispatchPercentageList"); } }

        public static string HaveUnComDispatchBill { get { return NotInRepository.Value<string>("WEBSkinResource.HaveUnComDispatchBill"); } }

        /// <summary>
        /// Each Judge...HaveUnCom text has a ParTwo partner with its own key, except
        /// JudgeKdHaveUnCom and JudgeZtHaveUnCom.
        /// </summary>
        public static string JudgeEmsHaveUnCom { get { return NotInRepository.Value<string>("WEBSkinResource.JudgeEmsHaveUnCom"); } }

        public static string JudgeEmsHaveUnComParTwo { get { return NotInRepository.Value<string>("WEBSkinResource.JudgeEmsHaveUnComParTwo"); } }

        public static string JudgeOpHaveUnCom { get { return NotInRepository.Value<string>("WEBSkinResource.JudgeOpHaveUnCom"); } }

        public static string JudgeOpHaveUnComParTwo { get { return NotInRepository.Value<string>("WEBSkinResource.JudgeOpHaveUnComParTwo"); } }

        public static string JudgeExpHaveUnCom { get { return NotInRepository.Value<string>("WEBSkinResource.JudgeExpHaveUnCom"); } }

        public static string JudgeExpHaveUnComParTwo { get { return NotInRepository.Value<string>("WEBSkinResource.JudgeExpHaveUnComParTwo"); } }

        public static string JudgeKdHaveUnCom { get { return NotInRepository.Value<string>("WEBSkinResource.JudgeKdHaveUnCom"); } }

        public static string UnflushedTwo { get { return NotInRepository.Value<string>("WEBSkinResource.UnflushedTwo"); } }

        public static string JudgeZtHaveUnCom { get { return NotInRepository.Value<string>("WEBSkinResource.JudgeZtHaveUnCom"); } }

        /// <summary>
        /// The workflow variant has a key separate from HaveUnComDispatchBill; it is not derived
        /// from that text.
        /// </summary>
        public static string HaveUnComDispatchBillForWorkflow { get { return NotInRepository.Value<string>("WEBSkinResource.HaveUnComDispatchBillForWorkflow"); } }
    }
}
