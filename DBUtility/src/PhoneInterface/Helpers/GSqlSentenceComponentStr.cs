/*
 * Supplies text pieces for building SQL. Seven getters return fixed literals, and the other six go
 * through NotInRepository.Value, so reading any of those six can throw where the fixed ones
 * cannot.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of GSqlSentenceComponentStr that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class GSqlSentenceComponentStr
    {
        public static string BillID
        {
            get { return "BillID"; }
        }

        public static string CName
        {
            get { return NotInRepository.Value<string>("GSqlSentenceComponentStr.CName"); }
        }

        public static string Image
        {
            get { return NotInRepository.Value<string>("GSqlSentenceComponentStr.Image"); }
        }

        public static string GenderName
        {
            get { return NotInRepository.Value<string>("GSqlSentenceComponentStr.GenderName"); }
        }

        public static string ImageDate
        {
            get { return NotInRepository.Value<string>("GSqlSentenceComponentStr.ImageDate"); }
        }

        /// <summary>
        /// The value here is "Counter", not the property's own name, unlike BillID,
        /// Belrator_UserSignData, CDateName and similar members.
        /// </summary>
        public static string CounterName
        {
            get { return "Counter"; }
        }

        public static string Belrator_UserSignData
        {
            get { return "Belrator_UserSignData"; }
        }

        /// <summary>
        /// Spaces on both sides let conditions be concatenated directly, so "a = 1" + " AND " + "b
        /// = 2" gives "a = 1 AND b = 2".
        /// </summary>
        public static string ANDCommand
        {
            get { return " AND "; }
        }

        public static string CDateName
        {
            get { return "CDate"; }
        }

        public static string TimeLabelName
        {
            get { return "TimeLabel"; }
        }

        /// <summary>
        /// StartName is fixed as "Start", but EndName below is looked up and can throw, so the two
        /// do not form a guaranteed pair.
        /// </summary>
        public static string StartName
        {
            get { return "Start"; }
        }

        public static string EndName
        {
            get { return NotInRepository.Value<string>("GSqlSentenceComponentStr.EndName"); }
        }

        public static string WLABCODEName
        {
            get { return NotInRepository.Value<string>("GSqlSentenceComponentStr.WLABCODEName"); }
        }
    }
}
