namespace Model.JsonClass
{
    public class GetCheckPhoneBTypeObject
    {
        public JsonParamsInfo JsonParams { get; set; }
        public string FBillNumber { get; set; }
        public string DBName { get; set; }
        public string Page { get; set; }
        public string acttype { get; set; }
        public string DbName { get; set; }

        public class JsonParamsInfo
        {
            public string Contact { get; set; }
            public string DbName { get; set; }
        }
    }
}
