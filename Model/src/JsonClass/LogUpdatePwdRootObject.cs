/*
 * Carries NewPwd and NewPwd1 alongside pdaPwd and Phone. Nothing here compares the two new values.
 */
namespace Model.JsonClass
{
    public class LogUpdatePwdRootObject
    {
        public string signValue { get; set; }
        public string pdaName { get; set; }
        public string pdaPwd { get; set; }
        public string NewPwd { get; set; }
        public string NewPwd1 { get; set; }
        public string Phone { get; set; }
    }
}
