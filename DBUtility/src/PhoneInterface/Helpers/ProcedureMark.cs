namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ProcedureMark that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class ProcedureMark
    {
        public static string JesoonQueryFunctionMark
        {
            get { return NotInRepository.Value<string>("ProcedureMark.JesoonQueryFunctionMark"); }
        }
    }
}
