namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0
    {
        /// <summary>The part at <paramref name="index"/> of a list split at <paramref name="separator"/> ("" past its end).</summary>
        private static string GetSubString(string list, string separator, int index)
        {
            string[] parts = (list ?? "").Split(new[] { separator }, System.StringSplitOptions.None);
            return index >= 0 && index < parts.Length ? parts[index] : "";
        }
    }
}
