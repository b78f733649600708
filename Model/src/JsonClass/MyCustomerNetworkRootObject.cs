/*
 * Holds signValue and pdaName with fourteen further string fields. None is checked, converted or
 * derived from another here.
 */
namespace Model.JsonClass
{
    public class MyCustomerNetworkRootObject
    {
        public string signValue { get; set; }
        public string pdaName { get; set; }
        public string zjlb { get; set; }
        public string fjlb { get; set; }
        public string fwname { get; set; }
        public string ZJ { get; set; }
        public string fwlxr { get; set; }
        public string fwtel { get; set; }
        public string wildemployment { get; set; }
        public string Marrige { get; set; }
        /// <summary>
        /// Birthday and Age are separate strings; nothing here derives one from the other.
        /// </summary>
        public string Birthday { get; set; }
        public string Source { get; set; }
        public string Age { get; set; }
        public string Education { get; set; }
        public string KOL { get; set; }
        public string BigClient { get; set; }
    }
}
