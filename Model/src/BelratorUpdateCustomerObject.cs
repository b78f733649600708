/*
 * Holds the fields of a customer update as settable properties and does no work itself. Every
 * property is a string except vGuid, a Guid, and nothing is validated, converted or defaulted
 * here. The System import is there for Guid alone.
 */
using System;

namespace Model
{
    /// <summary>
    /// Every string property starts as null, so a request that leaves a field out looks the same
    /// here as one that sends null.
    /// </summary>
    public class BelratorUpdateCustomerObject
    {
        public string DbName { get; set; }
        public string FYJHDate { get; set; }
        public string Atype3 { get; set; }
        public string CSingleRate { get; set; }
        public string Contactperson { get; set; }
        public string Channel { get; set; }
        public string CShipper { get; set; }
        public string BusinessDeleve { get; set; }
        public string depoConsg { get; set; }
        public string chaBcInvc { get; set; }
        public string chaBcRject { get; set; }
        public string priceBorW { get; set; }
        public string recvOrder { get; set; }
        public string salesStatus { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// mModifyDate and FYJHDate are strings, so any date text is kept as it is, and its format
        /// is left to whoever reads it.
        /// </summary>
        public string mModifyDate { get; set; }
        public string Gps { get; set; }
        public string AreaFullName { get; set; }
        public string BTypeId { get; set; }
        /// <summary>
        /// vGuid is a value type, so when unset it reads as Guid.Empty, never null, and a check for
        /// a missing value must compare with Guid.Empty.
        /// </summary>
        public Guid vGuid { get; set; }
        public string vShortName { get; set; }
        public string vPcode { get; set; }
        public string Bcode { get; set; }
        public string Value21 { get; set; }
        public string Value27 { get; set; }
        public string Value01 { get; set; }
        public string Value07 { get; set; }
        public string Value15 { get; set; }
        public string Value03 { get; set; }
        public string Value43 { get; set; }
        public string Value41 { get; set; }
        public string Value65 { get; set; }
        public string Value39 { get; set; }
        public string Value29 { get; set; }
        public string Value61 { get; set; }
        public string Value33 { get; set; }
        public string Value31 { get; set; }
        public string Value63 { get; set; }
        public string Value05 { get; set; }
        public string Value13 { get; set; }
        public string Value11 { get; set; }
        public string Value09 { get; set; }
        public string Value17 { get; set; }
        public string Value23 { get; set; }
        public string Value25 { get; set; }
        public string Value45 { get; set; }
        public string Value47 { get; set; }
        public string Value49 { get; set; }
        public string Value53 { get; set; }
        public string Value67 { get; set; }
    }
}
