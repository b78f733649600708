namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of CommHelper that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class CommHelper
    {

        public static string Conn { get { return NotInRepository.Text("CommHelper.Conn"); } }
    }
}
