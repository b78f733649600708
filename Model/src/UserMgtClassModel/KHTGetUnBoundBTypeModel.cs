/*
 * Five string fields, four of them ids and one a password, each null until assigned.
 */
namespace Model.UserMgtClassModel
{
    public class KHTGetUnBoundBTypeModel
    {
        public string CardNo { get; set; }
        public string UserMobile { get; set; }
        public string UserPwd { get; set; }
        public string CardUserId { get; set; }
        public string BaseUserID { get; set; }
    }
}
