using System;
using System.ComponentModel;

namespace BraveRex.Data
{
    /// <summary>
    /// Base of every data class: each property setter raises PropertyChanged, and Refresh makes
    /// every binding read all properties again. The class and its subclasses are serializable, so
    /// DeepCloner can copy them; the event is left out of such copies.
    /// </summary>
    [Serializable]
    public abstract class BaseData : INotifyPropertyChanged
    {
        /// <summary>
        /// Version of the data layout, read by ClassVersion&lt;BaseData&gt;.
        /// </summary>
        public static uint CurrentVersion => 2;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// An empty property name tells the listeners that all properties may have changed.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged(string.Empty);
        }
    }
}
