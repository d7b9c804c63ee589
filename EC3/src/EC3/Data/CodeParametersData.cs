/*
 * Holds a set of code parameters for a calculation: partial safety coefficients, bolt and friction
 * settings, corrosion and shear category, analysis and frame type, a beam length and the selected
 * national annex. Every public property is a plain backing field with a setter that stores the
 * value and then raises OnPropertyChanged from BaseData with a key from DataStrings.
 * GetCodeNumberName reads the current NadAnex and turns it into a code number string taken from
 * the project resources.
 */
using BraveRex.Data;

namespace EC3.Data
{
	/// <summary>
	/// Setters raise the notification on every assignment, even when the new value equals the old
	/// one, so listeners see each write.
	/// </summary>
	public class CodeParametersData : BaseData
	{
		#region Fields

		/// <summary>
		/// Defaults live in the field initializers because the constructor is empty, so a new
		/// instance starts with M0 = 1.1, M1 = 1.0, M2 = 1.25, M3 = 1.0, M3ser = 1.1, M5 = 1.0 and
		/// C = 1.5.
		/// </summary>
		private double _PartialSafetyCoeffM0 = 1.1d;
		private double _PartialSafetyCoeffM1 = 1.0d;
        private double _PartialSafetyCoeffM2 = 1.25d;
        private double _PartialSafetyCoeffM3 = 1.0d;
        private double _PartialSafetyCoeffM3ser = 1.1d;
        private double _PartialSafetyCoeffM5 = 1.0d;
        private double _PartialSafetyCoeffC = 1.5d;
        private double _KsCoeff = 1.0d;
        private double _FricttionCoeff = 1.0d;
        /// <summary>
        /// The enum fields here have no initializer, so they start at the enum value 0; of the enum
        /// fields only FrameType is set explicitly, to Braced.
        /// </summary>
        private EffectiveAreaOfBoltForShear _EffectiveAreaOfBoltForShear;
        private NadionalAnex _nadAnex;
        private ConnectionShearCategory _shearCaregory;
        private CorrosiveCondition _CorrosiveCondition;
        private GlobalAnalysisType _AnalysisType;
        private FrameAnalysisType _FrameType = FrameAnalysisType.Braced;
        /// <summary>
        /// Starts at 4; no unit is stated in this class.
        /// </summary>
        private double _BeamLength = 4;

		#endregion Fields

		#region Methods

		/// <summary>
		/// Maps the annex to a resource string. MAIN_Anex and USER_Anex share the main code number,
		/// and any annex value not listed falls through the switch and returns an empty string.
		/// </summary>
		public string GetCodeNumberName()
		{
			string suffix = string.Empty;

            switch (NadAnex)
			{
				case NadionalAnex.PN_Anex:
					suffix = EC3.Properties.Resources.PNCodeNumber;
					break;
				case NadionalAnex.NF_Anex:
					suffix = EC3.Properties.Resources.NFCodeNumber;
					break;
				case NadionalAnex.MAIN_Anex:
				case NadionalAnex.USER_Anex:
                    suffix = EC3.Properties.Resources.MainCodeNumber;
					break;
				case NadionalAnex.BS_Anex:
					suffix = EC3.Properties.Resources.BSCodeNumber;
					break;
			}

			return suffix;
		}

        #endregion Methods

        #region Properties

        /// <summary>
        /// This and the following properties all store the value and then notify with the matching
        /// DataStrings key, with no range check, so zero or negative coefficients are kept as
        /// given.
        /// </summary>
        public EffectiveAreaOfBoltForShear EffectiveAreaOfBoltForShear
        {
            get => _EffectiveAreaOfBoltForShear;
            set
            {
                _EffectiveAreaOfBoltForShear = value;
                OnPropertyChanged(DataStrings.EffectiveAreaOfBoltForShear);
            }
        }

        public CorrosiveCondition CorrosiveCondition
        {
            get => _CorrosiveCondition;
            set
            {
                _CorrosiveCondition = value;
                OnPropertyChanged(DataStrings.CorrosiveCondition);
            }
        }

        public ConnectionShearCategory ShearCaregory
        {
            get => _shearCaregory;
            set
            {
                _shearCaregory = value;
                OnPropertyChanged(DataStrings.ShearCaregory);
            }
        }

        public double KsCoeff
        {
            get => _KsCoeff;
            set
            {
                _KsCoeff = value;
                OnPropertyChanged(DataStrings.KsCoeff);
            }
        }

        public double FricttionCoeff
		{
			get => _FricttionCoeff;
			set
			{
                _FricttionCoeff = value;
				OnPropertyChanged(DataStrings.FricttionCoeff);
			}
		}

		public double PartialSafetyCoeffM0
		{
			get => _PartialSafetyCoeffM0;
			set
			{
                _PartialSafetyCoeffM0 = value;
				OnPropertyChanged(DataStrings.PartialSafetyCoeffM0);
			}
		}

		public double PartialSafetyCoeffM1
		{
			get => _PartialSafetyCoeffM1;
			set
			{
                _PartialSafetyCoeffM1 = value;
				OnPropertyChanged(DataStrings.PartialSafetyCoeffM1);
			}
        }

        public double PartialSafetyCoeffM2
        {
            get => _PartialSafetyCoeffM2;
            set
            {
                _PartialSafetyCoeffM2 = value;
                OnPropertyChanged(DataStrings.PartialSafetyCoeffM2);
            }
        }

        public double PartialSafetyCoeffM3
        {
            get => _PartialSafetyCoeffM3;
            set
            {
                _PartialSafetyCoeffM3 = value;
                OnPropertyChanged(DataStrings.PartialSafetyCoeffM3);
            }
        }

        public double PartialSafetyCoeffM3ser
        {
            get => _PartialSafetyCoeffM3ser;
            set
            {
                _PartialSafetyCoeffM3ser = value;
                OnPropertyChanged(DataStrings.PartialSafetyCoeffM3ser);
            }
        }

        public double PartialSafetyCoeffM5
        {
            get => _PartialSafetyCoeffM5;
            set
            {
                _PartialSafetyCoeffM5 = value;
                OnPropertyChanged(DataStrings.PartialSafetyCoeffM5);
            }
        }

        public double PartialSafetyCoeffC
        {
            get => _PartialSafetyCoeffC;
            set
            {
                _PartialSafetyCoeffC = value;
                OnPropertyChanged(DataStrings.PartialSafetyCoeffC);
            }
        }

        public GlobalAnalysisType AnalysisType
        {
            get => _AnalysisType;
            set
            {
                _AnalysisType = value;
                OnPropertyChanged(DataStrings.AnalysisType);
            }
        }

        public FrameAnalysisType FrameType
        {
            get => _FrameType;
            set
            {
                _FrameType = value;
                OnPropertyChanged(DataStrings.FrameType);
            }
        }

        public double BeamLength
        {
            get => _BeamLength;
            set
            {
                _BeamLength = value;
                OnPropertyChanged(DataStrings.BeamLength);
            }
        }

        /// <summary>
        /// A new NadAnex changes what GetCodeNumberName returns, but only the NadAnex key is
        /// raised, so listeners that show the code number must react to this key.
        /// </summary>
        public NadionalAnex NadAnex
        {
            get => _nadAnex;
            set
            {
                _nadAnex = value;
                OnPropertyChanged(DataStrings.NadAnex);
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// All initial values come from the field initializers, which run before this body.
        /// </summary>
        public CodeParametersData()
		{
        }

        #endregion Constructor
    }
}
