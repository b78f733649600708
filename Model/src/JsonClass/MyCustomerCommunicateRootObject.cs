/*
 * Holds signValue and pdaName, the same pair the login request carries, plus five further strings.
 */
namespace Model.JsonClass
{
    public class MyCustomerCommunicateRootObject
    {
        public string signValue { get; set; }
        public string pdaName { get; set; }
        public string Support { get; set; }
        public string Contacted { get; set; }
        public string sourceuid { get; set; }
        public string fwPhone { get; set; }
        public string fwLxr { get; set; }
    }
}
