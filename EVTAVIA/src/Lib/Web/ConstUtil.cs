namespace EVTAVIA.Controllers
{
    public static class ConstUtil
    {
        /// <summary>The content type of the .xls exports.</summary>
        public const string CONTENTTYPE = "application/vnd.ms-excel";

        /// <summary>The flag values of the team pages: IsDelete=False (0) in their statements, RetCode One (1) for success.</summary>
        public const int False = 0;
        public const int One = 1;
    }
}
