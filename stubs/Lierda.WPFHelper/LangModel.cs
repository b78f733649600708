// Stand-in for Lierda.WPFHelper's language lookup as ZenraRo calls it: the text for a key comes
// from the application's resources (a language ResourceDictionary merged there); a key with no
// entry gives the key itself.
using System.Windows;

namespace Lierda.WPFHelper.Language
{
    public class LangModel
    {
        public string Key { get; private set; }

        public string Content { get; private set; }

        public static LangModel GetLangModel(string key)
        {
            object value = Application.Current == null ? null : Application.Current.TryFindResource(key);
            return new LangModel { Key = key, Content = value == null ? key : value.ToString() };
        }
    }
}
