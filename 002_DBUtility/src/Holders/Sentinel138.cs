namespace Holders
{
    public static class Sentinel138
    {
        public static int DaysFromToday(string s) => int.Parse(s);
        public static int Invoke(string s) => int.Parse(s);
        public static int Parse(string s) => int.Parse(s);
        public static int ToInt(string s) => int.Parse(s);
        public static int ToInt32(string s) => int.Parse(s);
    }
}
