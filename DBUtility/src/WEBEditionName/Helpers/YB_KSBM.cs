namespace DBUtility.WEBEditionName
{
    /// <summary>Column names of the department table: KTypeType, as the query beside it names it; the others are not in this repository, each fails naming itself.</summary>
    internal static class YB_KSBM
    {
        public static string KTypeType { get { return "KTypeType"; } }

        public static string ksdm { get { return NotInRepository.Value<string>("YB_KSBM.ksdm"); } }

        public static string ksmc { get { return NotInRepository.Value<string>("YB_KSBM.ksmc"); } }
    }
}
