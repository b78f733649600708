namespace Holders
{
    /// <summary>GetSelectStr joins the pieces (unset slots are null and drop out); GetBillFunction writes the call of the named database function on the two values, quoted.</summary>
    public static class PhoneInterfaceStr
    {
        public static string GetSelectStr(string[] parts) => string.Concat(parts);
        public static string GetBillFunction(string functionName, string billType, string billNumberId) => functionName + "('" + (billType ?? "").Replace("'", "''") + "','" + (billNumberId ?? "").Replace("'", "''") + "')";
    }
}
