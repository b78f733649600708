namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of EnumDataBaseName that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class EnumDataBaseName
    {
        public static string MainData
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.MainData"); }
        }

        public static string ProUnit
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.ProUnit"); }
        }

        public static string ProType2
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.ProType2"); }
        }

        public static string KeHu
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.KeHu"); }
        }

        public static string KuCun
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.KuCun"); }
        }

        public static string ShouKuan
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.ShouKuan"); }
        }

        public static string SaleOrder
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.SaleOrder"); }
        }

        public static string Cabinet
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.Cabinet"); }
        }

        public static string CabinetDetail
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.CabinetDetail"); }
        }

        public static string AssignmentType
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.AssignmentType"); }
        }

        public static string KindList
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.KindList"); }
        }

        public static string LittleData
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.LittleData"); }
        }

        public static string JiChu
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.JiChu"); }
        }

        public static string ProType
        {
            get { return NotInRepository.Value<string>("EnumDataBaseName.ProType"); }
        }
    }
}
