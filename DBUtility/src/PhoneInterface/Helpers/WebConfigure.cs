namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of WebConfigure that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class WebConfigure
    {
        public static string PubLogPath
        {
            get { return NotInRepository.Value<string>("WebConfigure.PubLogPath"); }
        }
    }
}
