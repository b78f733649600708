namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of DataBaseType that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class DataBaseType
    {
        public static int 镒品配载系统
        {
            get { return NotInRepository.Value<int>("DataBaseType.镒品配载系统"); }
        }
    }
}
