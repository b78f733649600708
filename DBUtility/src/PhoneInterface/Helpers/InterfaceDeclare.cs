namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of InterfaceDeclare that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class InterfaceDeclare
    {
        public static string Disp_Good
        {
            get { return NotInRepository.Value<string>("InterfaceDeclare.Disp_Good"); }
        }
    }
}
