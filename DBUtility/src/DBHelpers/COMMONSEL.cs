namespace Model
{
    /// <summary>
    /// SQL texts of the web console's registration pages. Their text is not in this repository:
    /// each one fails naming itself.
    /// </summary>
    public static class COMMONSEL
    {
        public static string getAllCompanyNum { get { throw Missing("getAllCompanyNum"); } }

        public static string getKeyByMacInNZJHT { get { throw Missing("getKeyByMacInNZJHT"); } }

        public static string ksLogonLimit { get { throw Missing("ksLogonLimit"); } }

        private static System.NotSupportedException Missing(string name)
        {
            return new System.NotSupportedException("COMMONSEL." + name + ": this SQL text is not in this repository.");
        }
    }
}
