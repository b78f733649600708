/*
 * Six string fields; RegTime is a time kept as text and needs parsing before comparison.
 */
namespace Model
{
    public class MyCustomerCommunicate
    {
        public string Support { get; set; }
        public string Contacted { get; set; }
        public string sourceuid { get; set; }
        public string fwPhone { get; set; }
        public string fwLxr { get; set; }
        public string RegTime { get; set; }
    }
}
