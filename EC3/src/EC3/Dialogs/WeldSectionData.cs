/*
 * A bindable holder for one weld section's name, type code and five dimensions. Each setter except
 * the one for Type stores the value, then raises PropertyChanged with a name from DataStrings, so
 * bound views reread that property.
 */
using System;
using System.ComponentModel;
using EC3.Data;

namespace EC3.Dialogs
{
    public class WeldSectionData : INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Skipping the event when there are no subscribers avoids a null call before any binding
        /// attaches.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Fields

        private string name;
        private double h;
        private double w;
        private double tf;
        private double tw;
        private double a;
        private int type;
        #endregion

        #region  Properties

        /// <summary>
        /// Type is stored without raising PropertyChanged, so a bound view shows a new type only
        /// after it rereads the property for another reason.
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                // A binding refreshes only when the DataStrings value equals the name of the
                // property it watches.
                OnPropertyChanged(DataStrings.Name);
            }
        }
        public double H
        {
            get { return h; }
            set
            {
                h = value;
                OnPropertyChanged(DataStrings.H);
            }
        }
        public double W
        {
            get { return w; }
            set
            {
                w = value;
                OnPropertyChanged(DataStrings.W);
            }
        }
        public double TF
        {
            get { return tf; }
            set
            {
                tf = value;
                OnPropertyChanged(DataStrings.TF);
            }
        }
        public double TW
        {
            get { return tw; }
            set
            {
                tw = value;
                OnPropertyChanged(DataStrings.TW);
            }
        }
        public double A
        {
            get { return a; }
            set
            {
                a = value;
                OnPropertyChanged(DataStrings.A);
            }
        }
        #endregion

        /// <summary>
        /// Creates an interface for the welding material properties
        /// </summary>
        public WeldSectionData()
        {
            name = string.Empty;
            // The five dimensions keep their default of 0, while -1 marks that no type has been
            // chosen yet.
            type = -1;
        }

    }
}
