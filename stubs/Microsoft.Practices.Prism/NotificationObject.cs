// Stand-in for Prism's NotificationObject (Microsoft.Practices.Prism.ViewModel), which no registry
// serves: a base that raises PropertyChanged. Written from its callers (BraveRex.Media ValidatingViewModel).
using System.ComponentModel;

namespace Microsoft.Practices.Prism.ViewModel
{
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
