/*
 * Models a nested request made of top-level string parameters plus two child objects, body and
 * data, each a small property bag of its own. The children are null until a caller creates and
 * assigns them.
 */
namespace Model.JsonClass
{
    public class GetGoodsNumberRootObject
    {
        public string DbName { get; set; }
        /// <summary>
        /// Must be assigned before its members are set or read, or access through it throws
        /// NullReferenceException; the same holds for data.
        /// </summary>
        public BodyInfo body { get; set; }
        public DataInfo data { get; set; }
        public string yssm { get; set; }
        public string searchIndex { get; set; }
        public string type { get; set; }
        public string cfdm { get; set; }
        public string PUnit_code { get; set; }
        public string departdr { get; set; }
        public string isGetZero { get; set; }
        public string UserUnit { get; set; }
        public string agencyID { get; set; }
        public string comodityCode { get; set; }
        public string isTest { get; set; }
        public string AID { get; set; }

        public class BodyInfo
        {
            public string phoneNumber { get; set; }
            public string storeNumber { get; set; }
            public string barRule { get; set; }
        }

        public class DataInfo
        {
            public string begindate { get; set; }
            public string enddate { get; set; }
            /// <summary>
            /// Separate from the top-level DbName; setting one leaves the other unchanged.
            /// </summary>
            public string DbName { get; set; }
        }
    }
}
