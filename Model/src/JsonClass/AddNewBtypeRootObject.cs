/*
 * Fields for adding a new B type record, including contact data; VipDate is a string, so its
 * format is not enforced here.
 */
namespace Model.JsonClass
{
    public class AddNewBtypeRootObject
    {
        public string DbName { get; set; }
        public string FullName { get; set; }
        public string BTypeID { get; set; }
        public string UserCode { get; set; }
        public string VipDate { get; set; }
        public string Remark { get; set; }
        public string Contact { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
    }
}
