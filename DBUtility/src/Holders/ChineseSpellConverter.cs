using DBUtility;

namespace Holders
{
    public static class ChineseSpellConverter
    {
        public static string Convert(string text) => CommonClass.PyChina.GetChineseSpell(text);
        public static string Encode(string text) => CommonClass.PyChina.GetChineseSpell(text);
    }
}
