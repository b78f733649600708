/*
 * Eight string fields, including a card number, a user mobile, a user password and database names,
 * all held as plain text and null until set.
 */
namespace Model.UserMgtClassModel
{
    public class KHTGetSysConfigModel
    {
        public string FUCompanyID { get; set; }
        public string Comon { get; set; }
        public string CardNo { get; set; }
        public string UserMobile { get; set; }
        public string UserPwd { get; set; }
        public string CardUserId { get; set; }
        public string DbServerName { get; set; }
        public string DBName { get; set; }
    }
}
