namespace BaseHashInterface
{
    /// <summary>Checks of request values.</summary>
    public static class DataValidation
    {
        /// <summary>True when the value is null, empty or white space.</summary>
        public static bool DasNull(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
