/*
 * Holds one language name; every assignment to LanguageType raises a change notification, even
 * when the value is unchanged.
 */
using ZenraRo.Core.MVVM;

namespace ZenraRo.Model
{
    /// <summary>A UI language of the tool.</summary>
    public class LanguageModel : ViewModelBase
    {
        private string languageType;

        public string LanguageType
        {
            get { return languageType; }
            set { languageType = value; RaisePropertyChanged("LanguageType"); }
        }
    }
}
