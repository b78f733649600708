namespace DBUtility.PhoneInterface
{
    internal static class BaseTools
    {
        internal static class Cls_Date_Trans
        {
            /// <summary>A request date in the A8 form with <paramref name="separator"/> (the form is not in this repository).</summary>
            public static string Convertdatetime(ref System.DateTime date, string separator)
            {
                throw NotInRepository.Rule("BaseTools.Cls_Date_Trans.Convertdatetime");
            }
        }
    }
}
