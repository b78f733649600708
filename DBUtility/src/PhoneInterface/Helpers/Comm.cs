namespace DBUtility.PhoneInterface
{
    internal static class Comm
    {
        /// <summary>The whole number in the text; 0 when it is none.</summary>
        public static int StringToIntB(string value)
        {
            int result;
            return int.TryParse((value ?? "").Trim(), out result) ? result : 0;
        }

        /// <summary>PBS product and stock types (not in this repository: reading one fails, naming it).</summary>
        internal static class PBStype
        {
            public static string CIMCAS_COD_COMSTOCK { get { return NotInRepository.Text("Comm.PBStype.CIMCAS_COD_COMSTOCK"); } }
            public static string CIMCAS_COD_PTYPE { get { return NotInRepository.Text("Comm.PBStype.CIMCAS_COD_PTYPE"); } }
        }

        /// <summary>PBS product and stock columns (not in this repository: reading one fails, naming it).</summary>
        internal static class PBSCOL
        {
            public static string CIMCAS_COD_COMSTOCK { get { return NotInRepository.Text("Comm.PBSCOL.CIMCAS_COD_COMSTOCK"); } }
            public static string CIMCAS_COD_PTYPE { get { return NotInRepository.Text("Comm.PBSCOL.CIMCAS_COD_PTYPE"); } }
        }
    }
}
