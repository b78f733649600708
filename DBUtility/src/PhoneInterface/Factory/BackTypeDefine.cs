namespace DBUtility.PhoneInterface
{
    /// <summary>Row indexes, default values and messages the BLL uses when it reads a check result.</summary>
    public static class BackTypeDefine
    {
        /// <summary>A result holds data when its row count is above this.</summary>
        public const int ResultCode = 0;
        public const int ResultStore = 0;
        /// <summary>The row the values are read from.</summary>
        public const int ValueHaveStore = 0;

        /// <summary>The AP/AR check value when no row came back.</summary>
        public const string ValueIsAP = "0";

        // Messages.
        public const string ValueNotStore = "No store was given.";
        public const string ValueDataIsNot = "No data.";
        public const string SubmitDataIsNot = "Nothing was saved.";
        public const string InsertOK = "Added.";
        public const string UpdateOK = "Updated.";
    }
}
