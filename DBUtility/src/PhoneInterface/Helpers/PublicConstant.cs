namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The HHPJ edition's city ids and the encrypted service end time with its keys. None of them
    /// is in this repository: reading one fails, naming it (so the service-time check is never passed).
    /// </summary>
    internal static class PublicConstant
    {
        public static string CityID_40 { get { return "40"; } }
        public static string CityID_42 { get { return "42"; } }
        public static string Endtime_Modify { get { return NotInRepository.Text("PublicConstant.Endtime_Modify"); } }
        public static string HHTopKey_New { get { return NotInRepository.Text("PublicConstant.HHTopKey_New"); } }
        public static string HHTopKey_Old { get { return NotInRepository.Text("PublicConstant.HHTopKey_Old"); } }
    }
}
