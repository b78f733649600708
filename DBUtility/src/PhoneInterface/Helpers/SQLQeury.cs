/*
 * Exposes thirteen read-only string properties, and each getter hands
 * NotInRepository.Value<string> the key "SQLQeury." followed by its own property name. Nothing is
 * cached: every read goes back through that call, so a caller that reads the same property twice
 * makes two calls.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of SQLQeury that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class SQLQeury
    {
        public static string GetAparPayNoCheckEntityInfo
        {
            // The key is a hand-written string rather than nameof, so renaming the property leaves
            // the key unchanged; keep the two in step.
            get { return NotInRepository.Value<string>("SQLQeury.GetAparPayNoCheckEntityInfo"); }
        }

        public static string QueryAPARPayUnchkDocDetailDataSource
        {
            get { return NotInRepository.Value<string>("SQLQeury.QueryAPARPayUnchkDocDetailDataSource"); }
        }

        public static string ConditionOrgID
        {
            get { return NotInRepository.Value<string>("SQLQeury.ConditionOrgID"); }
        }

        /// <summary>
        /// CheckBillField1 through CheckBillField8 share one pattern and differ only in the digit,
        /// which appears in both the property name and its key.
        /// </summary>
        public static string CheckBillField1
        {
            get { return NotInRepository.Value<string>("SQLQeury.CheckBillField1"); }
        }

        public static string CheckBillField2
        {
            get { return NotInRepository.Value<string>("SQLQeury.CheckBillField2"); }
        }

        public static string CheckBillField3
        {
            get { return NotInRepository.Value<string>("SQLQeury.CheckBillField3"); }
        }

        public static string CheckBillField4
        {
            get { return NotInRepository.Value<string>("SQLQeury.CheckBillField4"); }
        }

        public static string CheckBillField5
        {
            get { return NotInRepository.Value<string>("SQLQeury.CheckBillField5"); }
        }

        public static string CheckBillField6
        {
            get { return NotInRepository.Value<string>("SQLQeury.CheckBillField6"); }
        }

        public static string CheckBillField7
        {
            get { return NotInRepository.Value<string>("SQLQeury.CheckBillField7"); }
        }

        public static string CheckBillField8
        {
            get { return NotInRepository.Value<string>("SQLQeury.CheckBillField8"); }
        }

        public static string PAYUNCHKDOCDETAIL
        {
            get { return NotInRepository.Value<string>("SQLQeury.PAYUNCHKDOCDETAIL"); }
        }

        /// <summary>
        /// The key keeps the property's exact casing, "Selecttop200", so a lookup by key must match
        /// it letter for letter.
        /// </summary>
        public static string Selecttop200PTypeSerialTraceInfo
        {
            get { return NotInRepository.Value<string>("SQLQeury.Selecttop200PTypeSerialTraceInfo"); }
        }
    }
}
