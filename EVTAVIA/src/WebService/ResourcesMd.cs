namespace Resources
{
    /// <summary>
    /// The web service's texts by number (the app's global resource "md"). The resource file is not
    /// in this repository, so each text fails with an exception that names its number.
    /// </summary>
    public static class md
    {
        public static string _28219 { get { return Text("28219"); } }
        public static string _66866 { get { return Text("66866"); } }
        public static string _70919 { get { return Text("70919"); } }
        public static string _70975 { get { return Text("70975"); } }
        public static string _71905 { get { return Text("71905"); } }
        public static string _71930 { get { return Text("71930"); } }

        private static string Text(string id)
        {
            return EVTAVIA.NotInRepository.Value<string>("Resources.md " + id);
        }
    }
}
