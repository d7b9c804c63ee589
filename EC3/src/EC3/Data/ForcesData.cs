/*
 * Holds seven numeric force and moment values plus a ForcesApply setting, each exposed through a
 * property whose setter stores the value and then calls OnPropertyChanged with a matching
 * DataStrings key. Only the ForcesApply setter does more: after notifying, it asks the main
 * project to redraw when the current element's connection data is a ColBaseParentData.
 */
using BraveRex.Data;

namespace EC3.Data
{
	public class ForcesData : BaseData
	{
		#region Fields

		private double _nBarForce;
		private double _vBarForce;
		private double _VBarForceY;
		private double _NNodalForce;
		private double _VNodalForce;
		private double _Moment;
		private double _MomentY;
		private ForcesApply _ForcesWebFlange;

		#endregion Fields

		#region Properties

		/// <summary>
		/// Setters never compare against the old value, so assigning an identical number still
		/// raises the change notification.
		/// </summary>
		public double NBarForce
		{
			get => _nBarForce;
			set
			{
                _nBarForce = value;
				OnPropertyChanged(DataStrings.NBarForce);
			}

		}

		public double VBarForce
		{
			get => _vBarForce;
			set
			{
                _vBarForce = value;
				OnPropertyChanged(DataStrings.VBarForce);
			}

		}

		public double VBarForceY
		{
			get => _VBarForceY;
			set
			{
                _VBarForceY = value;
				OnPropertyChanged(DataStrings.VBarForceY);
			}

		}

		public double NNodalForce
		{
			get => _NNodalForce;
			set
			{
                _NNodalForce = value;
				OnPropertyChanged(DataStrings.NNodalForce);
			}

		}

		public double VNodalForce
		{
			get => _VNodalForce;
			set
			{
                _VNodalForce = value;
				OnPropertyChanged(DataStrings.VNodalForce);
			}

		}

		public double Moment
		{
			get => _Moment;
			set
			{
                _Moment = value;
				OnPropertyChanged(DataStrings.Moment);
			}
		}

		public double MomentY
		{
			get => _MomentY;
			set
			{
                _MomentY = value;
				OnPropertyChanged(DataStrings.MomentY);
			}

		}
        /// <summary>
        /// Setting this reads App.mainProject.Data.Element, so that chain must be non-null whenever
        /// the property is assigned.
        /// </summary>
        public virtual ForcesApply ForcesWebFlange 
        {
            get => _ForcesWebFlange; 
            set
            {
                _ForcesWebFlange = value;
                OnPropertyChanged(DataStrings.ForcesWebFlange);

                // The is-check also matches subclasses of ColBaseParentData. The redraw runs after
                // the notification, so it sees the new value.
                if(App.mainProject.Data.Element.ConnData is ColBaseParentData)
                {
                    App.mainProject.Data.UpdateDraw();
                }
            }
        }
        #endregion Properties

        #region Constructor

        /// <summary>
        /// Fields keep their defaults (zero, and null for ForcesWebFlange), and no notifications
        /// fire.
        /// </summary>
        public ForcesData()
        {
        }

        #endregion Constructor
    }
}
