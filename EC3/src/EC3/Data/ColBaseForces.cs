using System;
using System.Xml.Serialization;
using BraveRex.Data;


namespace EC3.Data
{
    public class ColBaseForces : ForceData, IConnectionBases
    {
        /// <summary>A new case holds its own forces, all zero.</summary>
        public ColBaseForces()
        {
            Forces = new ForcesData();
        }

        #region Fields

        /// <summary>
        /// The constructor creates it; only the Forces setter replaces it.
        /// </summary>
        ForcesData forces;
        #endregion

        public ForcesData Forces
        {
            get
            {
                return forces;
            }
            set
            {
                forces = value;
                //Use property name as argument for OnPropertyChanged method!
                OnPropertyChanged(DataStrings.ColBaseForces);
            }
        }

        #region overriden overrided

        /// <summary>
        /// The kind is fixed by the class, so it is not serialized and is the same after reload.
        /// </summary>
        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.ColBase; }
        }

        /// <summary>
        /// Fills the held Forces object in place, so it must not be null. No property change is
        /// raised because the setter is bypassed. VZ lands in VBarForce and MZ in Moment.
        /// </summary>
        public void SetForces(double N, double VY, double VZ, double MY, double MZ)
        {
            Forces.NBarForce = N;
            Forces.VBarForceY = VY;
            Forces.VBarForce = VZ;
            Forces.MomentY = MY;
            Forces.Moment = MZ;
        }

        #endregion
    }

}
