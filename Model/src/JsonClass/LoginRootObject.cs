/*
 * Carries signValue, pdaName and pdaPwd plus two further strings, none of them checked here.
 */
namespace Model.JsonClass
{
    public class LoginRootObject
    {
        public string signValue { get; set; }
        public string pdaName { get; set; }
        public string pdaPwd { get; set; }
        public string phoneSendPoint { get; set; }
        public string versionName { get; set; }
    }
}
