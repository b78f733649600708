/*
 * Implements INotifyPropertyChanged for view models; all four notification methods raise the same
 * PropertyChanged event with the given property name.
 */
using System.ComponentModel;

namespace ZenraRo.Core.MVVM
{
    /// <summary>Base of the view models: property-change notification under the four names the code uses.</summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional call makes raising the event with no subscribers do nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        protected void onPropertyChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }
    }
}
