namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of FrameConst that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class FrameConst
    {

        public static string ReturnSign_NormalOut { get { return NotInRepository.Text("FrameConst.ReturnSign_NormalOut"); } }
    }
}
