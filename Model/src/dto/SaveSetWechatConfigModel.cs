/*
 * Carries four string settings; BOOLWECHAAPPIDEDIT is also a string, so whoever reads it must
 * parse it.
 */
namespace Model.dto
{
    public class SaveSetWechatConfigModel
    {
        public string BOOLWECHAAPPIDEDIT { get; set; }
        public string SETTINGNAME { get; set; }
        public string CODE { get; set; }
        public string REMARK { get; set; }
    }
}
