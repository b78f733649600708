/*
 * Carries one member record to be inserted; every field is a string except Birthday, which is the
 * only DateTime.
 */
using System;

namespace Model
{
    public class InsertVip
    {
        /// <summary>
        /// tcardno, tflag2 and tsex are separate from Cardid and Sex and are not linked to them, so
        /// setting one leaves the other null.
        /// </summary>
        public string tcardno { get; set; }
        public string tflag2 { get; set; }
        public string tsex { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        public string Mobile { get; set; }
        /// <summary>
        /// Birthday is a non-nullable DateTime, so an unset birthday reads as DateTime.MinValue
        /// (0001-01-01) and cannot be told apart from a real value on that date.
        /// </summary>
        public DateTime Birthday { get; set; }
        public string IdCard { get; set; }
        public string Cardid { get; set; }
        public string OuterId { get; set; }
        public string AccountCode { get; set; }
        public string IsRecognize { get; set; }
        public string SecondTelNo { get; set; }
        public string Reimark { get; set; }
        public string ID { get; set; }
        public string Address { get; set; }
        public string Consumer { get; set; }
        public string Employee { get; set; }
        public string Fingerprinter { get; set; }
        public string TelNo { get; set; }
        public string j_id { get; set; }
        public string j_itemno { get; set; }
    }
}
