using System;
using System.Xml.Serialization;
using EC3.Validations;

namespace EC3.Data
{
    public abstract class ForceData : BraveRex.Data.BaseData
    {
        protected uint m_Index;
        protected string m_Name;

        public abstract ConnectionType Type { get; }

        /// <summary>
        /// Gets or sets the associated name.
        /// </summary>
        public string Name
        {
            get
            {
                // The default name is built lazily from the index and then cached. A later Index
                // change does not rebuild it, because m_Name is no longer empty.
                if (string.IsNullOrEmpty(m_Name))
                {
                    m_Name =
                        string.Format(EC3.Properties.Resources.All_Case ?? string.Empty,
                         EC3.Properties.Resources.All_Case,
                         m_Index.ToString());
                }
                return m_Name;
            }
            set
            {
                m_Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Gets or sets the associated index.
        /// </summary>
        public uint Index
        {
            get { return m_Index; }
            set
            {
                m_Index = value;
                OnPropertyChanged("Index");
                // Name is raised as well because its default text depends on the index.
                OnPropertyChanged("Name");
            }
        }

        protected ForceData()
        {
            // Case numbering starts at 1.
            m_Index = 1;
            OnPropertyChanged("ForcesData");
        }
    }

    public class ApexForces : ForceData
    {
        /// <summary>A new case holds its own forces, all zero.</summary>
        public ApexForces()
        {
            Forces = new ForcesData();
            ForcesLeft = new ForcesData();
            // Angle takes only 120..240 (its setter); an unset 0 is brought to 120, as the setter does.
            Angle = 120;
        }

        ForcesData m_ForceData;
        ForcesData m_ForceDataLeft;
        double m_Angle;
        double m_centerAngle;
        bool isUpdatingNodal;

        /// <summary>
        /// Gets or sets the associated forces.
        /// </summary>
        public ForcesData Forces
        {
            get { return m_ForceData; }
            set
            {
                m_ForceData = value;
                // The handler is added each time a value is assigned and is never removed from an
                // earlier value. Assigning null throws at this line.
                m_ForceData.PropertyChanged += m_forcerightBeam_PropertyChanged;
                OnPropertyChanged(DataStrings.ApexForces);
            }
        }

        /// <summary>
        /// Gets or sets the associated left forces.
        /// </summary>
        public ForcesData ForcesLeft
        {
            get { return m_ForceDataLeft; }
            set
            {
                m_ForceDataLeft = value;
                // The left forces raise the same handler, but only the right-hand Forces are
                // converted into nodal forces.
                m_ForceDataLeft.PropertyChanged += m_forcerightBeam_PropertyChanged;
                OnPropertyChanged(DataStrings.ApexForcesLeft);
            }
        }

        /// <summary>
        /// Gets or sets the associated angle.
        /// </summary>
        public double Angle
        {
            get { return m_Angle; }
            set
            {
                bool updated = false;

                // Accepts angles from 120 to 240 inclusive. An out-of-range value calls the setter
                // again with the nearest bound, and that inner call stores it, updates the nodal
                // forces and raises the change. For example, 100 becomes 120 and 300 becomes 240.
                if (Math.Abs(180 - value) <= 60)
                {
                    m_Angle = value;
                    updated = true;
                }
                else if (180 - value >= 0)
                    Angle = 120;
                else if (180 - value <= 0)
                    Angle = 240;

                // Stops the outer call after a clamp so the work done by the inner call is not
                // repeated.
                if (!updated)
                    return;

                // The center angle must be set before the nodal forces are computed, because the
                // rotation reads it.
                DefineCenterAngle();
                DefineForcesInDirection();
                OnPropertyChanged(DataStrings.Angle);
            }
        }

        /// <summary>
        /// Defines the angle which will be used to calculate the nodal forces.
        /// </summary>
        private void DefineCenterAngle()
        {
            // A negative angle is first shifted into the 0 to 360 range. Within 120 to 240 the
            // result lies between -30 and 30.
            m_centerAngle = Angle;
            if (m_centerAngle < 0)
                m_centerAngle += 360;

            // Half the deviation from a straight line. For example, 150 gives 15 and 200 gives
            // -10.
            m_centerAngle = (180 - m_centerAngle) / 2;

            if (m_centerAngle > 90)
                m_centerAngle = 90 - m_centerAngle;
        }

        /// <summary>
        /// Updates the nodal forces when the bar forces change.
        /// </summary>
        void m_forcerightBeam_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if(!isUpdatingNodal)
            DefineForcesInDirection();
        }

        /// <summary>
        /// Transform the ForcesData into NodalForces.
        /// </summary>
        private void DefineForcesInDirection()
        {
            // Nodal forces are only updated in this mode. In any other mode they keep their
            // previous values.
            if (DataStrings.UpdateShearForceForBCFAndApexTruss == DataStrings.OnlyDiagonalForce)
            {
                // The nodal forces are written onto the same ForcesData whose PropertyChanged is
                // handled here. This flag stops that handler from calling back in while the forces
                // are being written.
                isUpdatingNodal = true;
                // Rotates the bar forces through the center angle and rounds to two decimals. For
                // example, N=100, V=0 at 15 degrees gives N about 96.59 and V about 25.88.
                m_ForceData.NNodalForce = Math.Round(m_ForceData.NBarForce * Math.Cos(Utils.ConvertAngle(m_centerAngle, false)) - m_ForceData.VBarForce * Math.Sin(Utils.ConvertAngle(m_centerAngle, false)), 2);
                m_ForceData.VNodalForce = Math.Round(m_ForceData.NBarForce * Math.Sin(Utils.ConvertAngle(m_centerAngle, false)) + m_ForceData.VBarForce * Math.Cos(Utils.ConvertAngle(m_centerAngle, false)), 2);
                isUpdatingNodal = false;
            }
        }

        [XmlIgnore]
        public override ConnectionType Type { get { return ConnectionType.Apex; } }
    }

    public class BCFForces : ForceData
    {
        /// <summary>A new case holds its own forces, all zero.</summary>
        public BCFForces()
        {
            BeamForces = new ForcesData();
            UpForces = new ForcesData();
            LowForces = new ForcesData();
        }

        ForcesData m_MidForces;
        ForcesData m_UpForces;
        ForcesData m_LowForces;

        EC3.Validations.CustomRule equalToForcesMid;
        EC3.Validations.CustomRule equalToForcesUp;
        EC3.Validations.CustomRule equalToForcesLow;
        /// <summary>
        /// Gets or sets the associated beam forces.
        /// </summary>
        public ForcesData BeamForces
        {
            get { return m_MidForces; }
            set
            {
                m_MidForces = value;
                m_MidForces.PropertyChanged += value_PropertyChanged;
                OnPropertyChanged(DataStrings.BCFBeamForces);
            }
        }
        void value_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// Gets or sets the associated upper forces.
        /// </summary>
        public ForcesData UpForces
        {
            get { return m_UpForces; }
            set
            {
                m_UpForces = value;
                m_UpForces.PropertyChanged += value_PropertyChanged;
                OnPropertyChanged(DataStrings.BCFUpForces);
            }
        }
        /// <summary>
        /// Gets or sets the associated lower forces.
        /// </summary>
        public ForcesData LowForces
        {
            get { return m_LowForces; }
            set
            {
                m_LowForces= value;
                m_LowForces.PropertyChanged += value_PropertyChanged;
                OnPropertyChanged(DataStrings.BCFLowForces);
            }
        }

        [XmlIgnore]
        public override ConnectionType Type { get { return ConnectionType.BCF; } }
    }

}
