/*
 * Holds editable stiffener dimensions and flags, a variant that adds cut dimensions, and a list
 * and selector type over DataCell. Each property setter stores its value and then raises
 * OnPropertyChanged with the matching DataStrings key. Constructors set the starting values. The
 * base constructor runs before the variant's constructor, so the variant can derive its defaults
 * from the base values.
 */
using System;
using BraveRex.Data;
namespace EC3.Data
{
	[PackableTypeId("60CC883D-EF64-4cfd-A429-25CF6F0FB660")]
	public class StiffenerData : BaseData
	{
		private bool _isFalnge;

		private bool _isPresent;

		private double _height;

		private double _length;

		private double _thickness;

		private double _flangeThickness;

		private double _flangeWidth;
		public bool IsPresent
		{
			get
			{
				return _isPresent;
			}
			set
			{
				_isPresent = value;
				OnPropertyChanged(DataStrings.IsPresent);
			}
		}

		public bool IsFalnge
		{
			get
			{
				return _isFalnge;
			}
			set
			{
				_isFalnge = value;
				OnPropertyChanged(DataStrings.IsFalnge);
			}
		}

		public double Height
		{
			get
			{
				return _height;
			}
			set
			{
				_height = value;
				OnPropertyChanged(DataStrings.Height);
			}
		}

		public double Length
		{
			get
			{
				return _length;
			}
			set
			{
				_length = value;
				OnPropertyChanged(DataStrings.Length);
			}
		}

		public double Thickness
		{
			get
			{
				return _thickness;
			}
			set
			{
				// A NaN value is dropped and the previous thickness is kept, but the change
				// notification is still raised.
				if (!double.IsNaN(value))
				{
					_thickness = value;
				}
				OnPropertyChanged(DataStrings.Thickness);
			}
		}

		public double FlangeThickness
		{
			get
			{
				return _flangeThickness;
			}
			set
			{
				if (!double.IsNaN(value))
				{
					_flangeThickness = value;
				}
				OnPropertyChanged(DataStrings.FlangeThickness);
			}
		}

		public double FlangeWidth
		{
			get
			{
				return _flangeWidth;
			}
			set
			{
				_flangeWidth = value;
				OnPropertyChanged(DataStrings.FlangeWidth);
			}
		}

		public StiffenerData()
		{
			InitDefaults();
		}

		private void InitDefaults()
		{
			// These defaults go through the setters, so each one raises a notification during
			// construction. Thickness and FlangeThickness are not set here and start at 0.
			Length = 0.1;
			Height = 0.05;
			FlangeWidth = 0.1;
			IsPresent = false;
			IsFalnge = false;
		}
	}
	[PackableTypeId("706F5934-20FF-4ef6-9893-0D1099991F9F")]
	public class StiffenerCutData : StiffenerData
	{
		private double _L1;

		private double _H1;

		private double _Es;

		public double H1
		{
			get
			{
				return _H1;
			}
			set
			{
				_H1 = value;
				OnPropertyChanged(DataStrings.H1);
			}
		}

		public double L1
		{
			get
			{
				return _L1;
			}
			set
			{
				_L1 = value;
				OnPropertyChanged(DataStrings.L1);
			}
		}

		public double Es
		{
			get
			{
				return _Es;
			}
			set
			{
				_Es = value;
				OnPropertyChanged(DataStrings.Es);
			}
		}

		public StiffenerCutData()
		{
			InitCutDefaults();
		}

		private void InitCutDefaults()
		{
			// Height has already been set to 0.05 by the base constructor, so H1 starts at 0.025.
			// These lines write the fields directly, so no notifications are raised here.
			_H1 = Height / 2.0;
			_L1 = 0.02;
			_Es = 0.02;
		}
	}
	[PackableTypeId("8542E9F1-D7A3-45b6-85E8-6D68006F812D")]
	[Serializable]
	public class ThicknessList : MultiSelectableCollection<DataCell>
	{
		/// <summary>
		/// Each constructor only forwards its arguments to the matching base constructor.
		/// </summary>
		public ThicknessList()
			: base()
		{
		}

		public ThicknessList(bool useClone)
			: base(useClone)
		{
		}

		public ThicknessList(int maxInsertions)
			: base(maxInsertions)
		{
		}

		public ThicknessList(bool useClone, int maxInsertions)
			: base(useClone, maxInsertions)
		{
		}
	}
	[Serializable]
	public class ThicknessSelector : Selector<DataCell>
	{
		public ThicknessSelector()
			: base()
		{
		}
	}
}
