namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ReadNodesConst that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class ReadNodesConst
    {
        public static string Txt
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.Txt"); }
        }

        public static string Code
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.Code"); }
        }

        public static string W
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.W"); }
        }

        public static string H
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.H"); }
        }

        public static string X1
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.X1"); }
        }

        public static string Y1
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.Y1"); }
        }

        public static string X2
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.X2"); }
        }

        public static string Y2
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.Y2"); }
        }

        public static string Col
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.Col"); }
        }

        public static string Txt1
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.Txt1"); }
        }

        public static string Tab5Table
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.Tab5Table"); }
        }

        public static string Tab8Txt
        {
            get { return NotInRepository.Value<string>("ReadNodesConst.Tab8Txt"); }
        }
    }
}
