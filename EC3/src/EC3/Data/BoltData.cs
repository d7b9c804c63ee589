/*
 * Holds the layout and bolt choice of a bolt group: row and column counts, edge distances, width,
 * the spacing lists, and a diameter selector and a class selector. A new instance creates its
 * lists and selectors first, then fills a default four-by-four layout through the property
 * setters. The count and distance setters call OnPropertyChanged. Spacings live in lists: Spaces
 * and SpacesColumn show and edit them as separator-joined text, and SavedSpaces and
 * SavedSpacesColumn write them to XML as arrays. The bolt dimensions and class name are read-only
 * views of the two selectors' current selections, giving 0 or empty text when nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using EC3.Properties;
using BraveRex.Data;

namespace EC3.Data
{
    public partial class BoltData : BaseData
    {
        private double _width;
        private string _firstText;
        private string _secondText;
        private double _distanceUpper;
        private double _distanceLower;
        private double _distanceSide;
        private double _distanceSideRight;
        private double _Dm;
        private int _rowsCount;
        private int _columnCount;

        private List<double> _listSpaces;
        private List<double> _listSpacesColumn;
        private bool _boltRotated;
        private BoltDiameterSelector _boltDiameter;
        private BoltClassSelector _boltClass;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoltData()
        {
            _firstText = string.Empty;
            _secondText = string.Empty;
            // Both lists must exist before InitializeDefaults runs, because CreateFakeData adds to
            // them through the getters and would otherwise dereference null.
            _listSpaces = new List<double>();
            _listSpacesColumn = new List<double>();
            _boltDiameter = new BoltDiameterSelector();
            _boltClass = new BoltClassSelector();
            // CreateFakeData is virtual and called from this constructor, so a derived override
            // runs before the derived class's own constructor body and field initializers have set
            // its state.
            InitializeDefaults(this);
        }

        /// <summary>
        /// Gives a new bolt group its default layout.
        /// </summary>
        private static void InitializeDefaults(BoltData bolt)
        {
            bolt.CreateFakeData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateFakeData()
        {
            // The defaults go through the setters, so each value set here also calls
            // OnPropertyChanged while the object is still being constructed.
            RowsCount = 4;
            ColumnCount = 4;
            DistanceSide = 0.075;
            DistanceSideRight = 0.075;
            Width = 0.05;
            DistanceUpper = 0.1;
            DistanceLower = 0.1;
            // Each direction gets three spacings for four rows or columns, one fewer than the
            // count. The counts and the lists are set independently, and nothing here keeps them
            // in step. These Add calls bypass the ListSpaces setter, so they raise no notice.
            ListSpaces.Add(0.05);
            ListSpaces.Add(0.05);
            ListSpaces.Add(0.05);
            ListSpacesColumn.Add(0.05);
            ListSpacesColumn.Add(0.05);
            ListSpacesColumn.Add(0.05);
        }

        [XmlIgnore]
        public string Spaces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Each value is followed by the separator resource, so the text ends with one.
                // With the defaults it is "0.05", then the separator, repeated three times; the
                // number text follows the current culture.
                var str = string.Empty;
                for (var i = 0; i < _listSpaces.Count; i++)
                    str += _listSpaces[i] + Resources.All_space;
                return str;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                var list = new List<double>();
                var stringSeparators = new[]
                {
                    Resources.All_space
                };
                // RemoveEmptyEntries drops the empty piece after the trailing separator, and any
                // doubled separators, so the getter's own text parses back to the same values.
                // Empty text yields an empty list.
                var strArray = value.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < strArray.Length; i++)
                {
                    // double.Parse uses the current culture and throws FormatException on text
                    // that is not a number. Because the list is only assigned after the loop
                    // finishes, a failed parse leaves the existing spacings untouched.
                    list.Add(double.Parse(strArray[i]));
                }
                // The ListSpaces setter calls OnPropertyChanged for ListSpaces, and then this line
                // calls it again for Spaces, so two notices are raised per edit.
                ListSpaces = list;
                OnPropertyChanged(DataStrings.Spaces);
            }
        }

        [XmlIgnore]
        public string SpacesColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This builds the column spacings text the same way as Spaces, including the
                // trailing separator.
                string str = string.Empty;
                for (int i = 0; i < _listSpacesColumn.Count; i++)
                    str += _listSpacesColumn[i] + Resources.All_space;
                return str;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                var list = new List<double>();
                var stringSeparators = new[]
                {
                    Resources.All_space
                };
                // Parsing follows the same rules as Spaces: empty pieces are skipped, bad numbers
                // throw, and the list is only replaced after every piece has parsed.
                var strArray = value.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < strArray.Length; i++)
                {
                    list.Add(double.Parse(strArray[i]));
                }
                ListSpacesColumn = list;
                OnPropertyChanged(DataStrings.SpacesColumn);
            }
        }

        [XmlIgnore]
        public List<double> ListSpaces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._listSpaces;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The given list is stored as the same reference, so later changes made through it
                // reach this object without any notification.
                this._listSpaces = value;
                OnPropertyChanged(DataStrings.ListSpaces);
            }
        }

        /// <summary>
        /// ListSpaces as the project file holds it. The XML reader adds to a list it finds, so a
        /// read would add the saved spacings to a new group's defaults; this one replaces them.
        /// </summary>
        [XmlArray("ListSpaces")]
        public double[] SavedSpaces
        {
            // ToArray copies the values, so editing the returned array does not change the
            // spacings.
            get { return _listSpaces.ToArray(); }
            // The list constructor copies the array and throws ArgumentNullException if it is
            // null.
            set { ListSpaces = new List<double>(value); }
        }

        [XmlIgnore]
        public List<double> ListSpacesColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._listSpacesColumn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._listSpacesColumn = value;
                OnPropertyChanged(DataStrings.ListSpacesColumn);
            }
        }

        /// <summary>
        /// ListSpacesColumn as the project file holds it, read as SavedSpaces is.
        /// </summary>
        [XmlArray("ListSpacesColumn")]
        public double[] SavedSpacesColumn
        {
            // This returns a copy of the column spacings, as SavedSpaces does.
            get { return _listSpacesColumn.ToArray(); }
            set { ListSpacesColumn = new List<double>(value); }
        }

        public int RowsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._rowsCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._rowsCount = value;
                OnPropertyChanged(DataStrings.RowsCount);
            }
        }

        public int ColumnCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._columnCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._columnCount = value;
                OnPropertyChanged(DataStrings.ColumnCount);
            }
        }

        public double DistanceSide
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._distanceSide;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._distanceSide = value;
                OnPropertyChanged(DataStrings.DistanceSide);
            }
        }

        public double DistanceSideRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._distanceSideRight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._distanceSideRight = value;
                OnPropertyChanged(DataStrings.DistanceSideRight);
            }
        }

        public double Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._width;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._width = value;
                OnPropertyChanged(DataStrings.Width);
            }
        }

        public double DistanceUpper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A NaN stored through the setter reads back as 0. The getter also writes the 0
                // into the field without calling OnPropertyChanged. The other distances have no
                // such guard.
                if (double.IsNaN(this._distanceUpper))
                    this._distanceUpper = 0.0;
                return this._distanceUpper;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._distanceUpper = value;
                OnPropertyChanged(DataStrings.DistanceUpper);
            }
        }

        public double DistanceLower
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._distanceLower;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._distanceLower = value;
                OnPropertyChanged(DataStrings.DistanceLower);
            }
        }

        public double Dm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Dm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Unlike the distance setters, this one calls no OnPropertyChanged.
                this._Dm = value;
            }
        }

        public BoltDiameterSelector BoltDiameter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._boltDiameter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Null is ignored, so _boltDiameter keeps the non-null selector created in the
                // constructor, and the dimension getters below can dereference it without a check.
                if (value != null)
                {
                    this._boltDiameter = value;
                    OnPropertyChanged(DataStrings.BoltDiameter);
                }
            }
        }

        [XmlIgnore]
        public double Diameter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no selected diameter, this and the other dimension getters return 0 instead
                // of throwing.
                if (this._boltDiameter.Selected == null)
                    return 0.0;
                return this._boltDiameter.Selected.Diameter;
            }
        }

        [XmlIgnore]
        public double HeadHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._boltDiameter.Selected == null)
                    return 0.0;
                return this._boltDiameter.Selected.HeadHeight;
            }
        }

        [XmlIgnore]
        public double HeadDiameter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._boltDiameter.Selected == null)
                    return 0.0;
                // HeadDiameter is read from the selection's HeadDiag value.
                return this._boltDiameter.Selected.HeadDiag;
            }
        }

        [XmlIgnore]
        public double NutHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._boltDiameter.Selected == null)
                    return 0.0;
                return this._boltDiameter.Selected.NutHeight;
            }
        }

        [XmlIgnore]
        public double CleatThick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._boltDiameter.Selected == null)
                    return 0.0;
                return this._boltDiameter.Selected.CleatThick;
            }
        }

        public BoltClassSelector BoltClass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._boltClass;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Null is ignored for the same reason as in BoltDiameter, so Class can read
                // _boltClass.Selected without a null check on the selector.
                if (value != null)
                {
                    this._boltClass = value;
                    OnPropertyChanged(DataStrings.BoltClass);
                }
            }
        }

        [XmlIgnore]
        public string Class
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no selected class, Class is empty text rather than null.
                if (this._boltClass.Selected == null)
                    return string.Empty;
                return this._boltClass.Selected.Name;
            }
        }

        public bool BoltRotated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._boltRotated;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Like Dm, this setter calls no OnPropertyChanged, so a change here raises no
                // notice.
                this._boltRotated = value;
            }
        }
    }
}
