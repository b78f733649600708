/*
 * Looks up localized text by key: each Language pairs a LanguageModel entry with a
 * ResourceDictionary, and I18N picks the first entry whose LanguageType equals the static
 * CurrentLanguage and reads the key from its dictionary.
 */
using System.Collections.Generic;
using System.Windows;
using ZenraRo.Model;
using System.Windows.Markup;


namespace ZenraRo.ViewModel
{
    public class Language : LanguageModel
    {
        public Language() { }

        private ResourceDictionary _resource;
        public ResourceDictionary Resource
        {
            get { return _resource; }
            set
            {
                _resource = value;
                // Raises a change notice so that anything bound to Resource picks up the new
                // dictionary.
                this.RaisePropertyChanged("Resource");
            }
        }
    }

    public class I18N
    {
        public I18N() { }

        private static string _currentLanguage;
        public static string CurrentLanguage
        {
            get { return _currentLanguage; }
            set
            {
                // Null or empty values are ignored, so the previous selection stays in effect.
                if (!string.IsNullOrEmpty(value))
                    _currentLanguage = value;
            }
        }

        private static List<Language> _languageIndex;
        public static List<Language> LanguageIndex
        {
            get { return _languageIndex; }
        }

        public static string GetLanguageValue(string key)
        {
            // Find returns the first matching entry, or null when no entry matches.
            Language current = I18N.LanguageIndex
                                .Find(m => m.LanguageType == I18N.CurrentLanguage);
            ResourceDictionary language = current == null ? null : current.Resource;

            if (language == null) return "";

            object value = language[key];
            // A missing key yields an empty string; a resource that is not a string is returned
            // through its ToString.
            return value == null ? "" : value.ToString();
        }
    }
}
