namespace DBUtility.PhoneInterface
{
    /// <summary>Unit kinds of the WLT stock rows (the BType column of ProductIO).</summary>
    internal static class BillUnitType
    {
        /// <summary>The retail unit's key (not in this repository: reading it fails, naming it).</summary>
        public static string LingShouDanWei
        {
            get { return NotInRepository.Text("BillUnitType.LingShouDanWei"); }
        }
    }
}
