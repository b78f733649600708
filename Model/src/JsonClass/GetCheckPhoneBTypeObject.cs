/*
 * Holds a phone customer-check request whose JsonParams nests a Contact and its own DbName,
 * separate from the outer DBName/DbName pair.
 */
namespace Model.JsonClass
{
    public class GetCheckPhoneBTypeObject
    {
        public JsonParamsInfo JsonParams { get; set; }
        public string FBillNumber { get; set; }
        public string DBName { get; set; }
        public string Page { get; set; }
        public string acttype { get; set; }
        public string DbName { get { return DBName; } set { DBName = value; } } // same value as DBName: JSON names match case-insensitively

        /// <summary>
        /// A nested object: when JsonParams is absent the property stays null, so it needs a null
        /// check before Contact is read.
        /// </summary>
        public class JsonParamsInfo
        {
            public string Contact { get; set; }
            public string DbName { get; set; }
        }
    }
}
