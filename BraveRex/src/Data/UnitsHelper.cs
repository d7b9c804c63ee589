/*
 * Keeps the force-unit settings in one lazily created, lock-guarded shared instance: a list of
 * named units with factors, the selected unit name, its factor and a digit count. Setting
 * ForceUnit looks the name up in that list, copies its factor and raises a ForceFactor change
 * notice. SetValues copies digits, factor and unit from another object onto the shared instance.
 */
#pragma warning disable CS3021 // Type does not need a CLSCompliant attribute because the assembly does not have a CLSCompliant attribute

using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace BraveRex.Data {
	/// <summary>
	/// Pairs a unit's display name with its numeric factor; both stay writable after construction.
	/// </summary>
	public class UnitType {
		public UnitType(string name, double factor) {
			Name = name;
			Factor = factor;
		}
		public string Name { get; set; }
		public double Factor { get; set; }
	}
	public class ComboBoxForceType : ObservableCollection<UnitType> {

		public ComboBoxForceType() {
		}
	}
	[Serializable()]
	public class UnitsHelper : INotifyPropertyChanged {

		static UnitsHelper __instance;

		[XmlIgnore]
		static object syncRoot = new object();

		double _forceFactor;
		int _forceDigits;
		[XmlIgnore]
		ComboBoxForceType _comboBoxForceUnit;
		string _forceUnit;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		private UnitsHelper() {
			// When this check returns true the constructor stops here, so the unit list stays null
			// and the other fields keep their default values.
			if (StringHelper.MnCompareTrunc(1020)) return;
			_comboBoxForceUnit = new ComboBoxForceType();
			_comboBoxForceUnit.Add(new UnitType(StringHelper.WsTranslate(8714), 1));
			_comboBoxForceUnit.Add(new UnitType(StringHelper.WsTranslate(8720), 1000));
			_comboBoxForceUnit.Add(new UnitType(StringHelper.WsTranslate(8728), 9.80665));
			_comboBoxForceUnit.Add(new UnitType(StringHelper.WsTranslate(8736), 9806.65));
			_comboBoxForceUnit.Add(new UnitType(StringHelper.WsTranslate(8742), 1000000));
			// The second entry is the default selection, for example factor 1000, with three
			// digits.
			_forceUnit = _comboBoxForceUnit[1].Name;
			_forceFactor = _comboBoxForceUnit[1].Factor;
			ForceDigits = 3;
		}
		public double ForceFactor {
			get { return _forceFactor; }
			set { _forceFactor = value; }
		}
		public int ForceDigits {
			get { return _forceDigits; }
			set { _forceDigits = value; }
		}
		[XmlIgnore]
		public ComboBoxForceType ComboBoxForceUnit {
			get { return _comboBoxForceUnit; }
		}
		public string ForceUnit {
			get {
				return _forceUnit;
			}
			set {
				{
					// Names are matched exactly and case-sensitively; an unknown or null name
					// leaves both unit and factor unchanged.
					var selected = _comboBoxForceUnit.FirstOrDefault(n => n.Name == value);
					if (selected == null) return;
					_forceUnit = selected.Name;
					Instance.ForceFactor = selected.Factor;
					OnPropertyChanged("ForceFactor");
				}
			}
		}
		public void OnPropertyChanged(string propertyName) {
			if (PropertyChanged != null && propertyName != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		public static UnitsHelper SetValues {
			set {
				UnitsHelper r = value;
				// Reading Instance first creates the singleton if it does not exist yet, so
				// __instance is set for the lines below.
				Instance.ForceDigits = r.ForceDigits;
				__instance.ForceFactor = r.ForceFactor;
				// Setting ForceUnit last takes the factor from the list when the name matches,
				// replacing the factor copied above.
				__instance.ForceUnit = r.ForceUnit;
			}
		}
		public static UnitsHelper Instance {
			get {
				bool validThread = false;
				try {
					// The ref flag records whether the lock was really taken, so finally releases
					// it only then.
					System.Threading.Monitor.Enter(UnitsHelper.syncRoot, ref validThread);
					if (validThread) {
						if (UnitsHelper.__instance == null) {
							UnitsHelper.__instance = new UnitsHelper();
						}
					}
				} finally {
					if (validThread) {
						System.Threading.Monitor.Exit(UnitsHelper.syncRoot);
					}
				}
				return UnitsHelper.__instance;
			}
		}
	}
}
