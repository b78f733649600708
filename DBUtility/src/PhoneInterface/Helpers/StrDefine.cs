namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of StrDefine that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class StrDefine
    {
        public static string PBS_Access_Param
        {
            get { return NotInRepository.Value<string>("StrDefine.PBS_Access_Param"); }
        }

        public static string PBS_Is_RecTotal
        {
            get { return NotInRepository.Value<string>("StrDefine.PBS_Is_RecTotal"); }
        }

        public static string PagingPara_PageIndex
        {
            get { return NotInRepository.Value<string>("StrDefine.PagingPara_PageIndex"); }
        }

        public static string PagingPara_PageSize
        {
            get { return NotInRepository.Value<string>("StrDefine.PagingPara_PageSize"); }
        }
    }
}
