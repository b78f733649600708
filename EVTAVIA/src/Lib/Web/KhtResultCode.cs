namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The result codes of the WeChat-settings actions of RalmevelKhtWebController-7d7b… (which names
    /// this class ResultCode through an alias line), used both as codes (ResultCode.Error,
    /// (int)ResultCode.Success, ResultCode.HasExist.GetDesc()) and as the answer of a save (code,
    /// data). A code's description is its name.
    /// </summary>
    public class KhtResultCode
    {
        public static readonly KhtResultCode Error = new KhtResultCode(0, "Error");
        public static readonly KhtResultCode Success = new KhtResultCode(1, "Success");
        public static readonly KhtResultCode HasExist = new KhtResultCode(2, "HasExist");
        public static readonly KhtResultCode Exist = new KhtResultCode(3, "Exist");
        public static readonly KhtResultCode SaveError = new KhtResultCode(4, "SaveError");

        private readonly int value;
        private readonly string desc;

        public KhtResultCode()
        {
        }

        private KhtResultCode(int value, string desc)
        {
            this.value = value;
            this.desc = desc;
        }

        public string code { get; set; }
        public object data { get; set; }

        public string GetDesc()
        {
            return desc;
        }

        public static explicit operator int(KhtResultCode resultCode)
        {
            return resultCode.value;
        }
    }
}
