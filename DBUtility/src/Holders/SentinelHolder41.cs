using DBUtility;

namespace Holders
{
    public static class SentinelHolder41
    {
        public static string Convert(string text) => CommonClass.PyChina.GetChineseSpell(text);
        public static string Encode(string text) => CommonClass.PyChina.GetChineseSpell(text);
    }
}
