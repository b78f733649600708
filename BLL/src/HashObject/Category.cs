namespace RALMEVEL.HashObject
{
    /// <summary>Codes, keys and columns of the report replies.</summary>
    public static class Category
    {
        public static class Res
        {
            public const string ErrorCode = HashObject.失败;
            /// <summary>Key of the report rows.</summary>
            public const string source = "source";
        }

        public static class ReportFormType
        {
            public static class Field
            {
                /// <summary>The account-total report, whose column settings ComputeDataTable reads.</summary>
                public const string FS_ATotalReport = "FS_ATotalReport";
                public const string FNumber = "FNumber";
                public const string aTotalIManage = "Sum(aTotalIManage)";
                public const string FQty = "FQty";
                public const string TotalSum = "TotalSum";
            }
        }
    }
}
