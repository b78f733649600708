namespace App_ConstCode
{
    /// <summary>Columns of the WeChat user and login results, also the keys they are sent back under.</summary>
    public static class GlobalConstBLL
    {
        public const string Return_Code = "Return_Code";
        public const string Return_Remark = "Return_Remark";
        public const string EditionRemark = "EditionRemark";
        public const string LoginType = "LoginType";
    }
}
