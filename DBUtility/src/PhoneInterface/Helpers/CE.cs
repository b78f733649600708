namespace DBUtility.PhoneInterface
{
    /// <summary>The IIOrTop interface's SQL texts (hidden text: reading one fails, naming it).</summary>
    internal static class CE
    {
        internal static class Interface
        {
            internal static class Config
            {
                internal static class IIOrTop
                {
                    internal static class Constant
                    {
                        public static string K_ori1Textsqlform { get { return NotInRepository.Text("CE.Interface.Config.IIOrTop.Constant.K_ori1Textsqlform"); } }
                    }
                }
            }
        }
    }
}
