namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Photo kinds WebEditionQueryProvider switches on. The product's values are not in this
    /// repository and cannot be told from the uses: each holds its own name.
    /// </summary>
    internal static class PhotoData
    {
        public const string WL_PHOTO = "WL_PHOTO";
        public const string JD_PHOTO = "JD_PHOTO";
        public const string LN_PHOTO = "LN_PHOTO";
        public const string ML_PHOTO = "ML_PHOTO";
    }
}
