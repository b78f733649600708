/*
 * Holds order-query parameters plus a nested JsonParamsInfo object, which is null until assigned.
 */
namespace Model.JsonClass
{
    public class GetOrderCallBodyList
    {
        public string orderType { get; set; }
        public string DbName { get; set; }
        public string orderNumber { get; set; }
        public JsonParamsInfo JsonParams { get; set; }
        public string LoginID { get; set; }
        public string otherObjTypeID { get; set; }
        public string CustomerNumber { get; set; }
        public string typeflag { get; set; }
        public string UserType { get; set; }
        public string DBName { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public string FStatus { get; set; }

        /// <summary>
        /// Its LoginID and DbName are independent of the outer properties with the same names;
        /// setting DBName or DbName on the outer object does not reach them.
        /// </summary>
        public class JsonParamsInfo
        {
            public string Params { get; set; }
            public string LoginID { get; set; }
            public string DbName { get; set; }
        }
    }
}
