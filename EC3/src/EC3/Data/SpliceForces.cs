using System;
using System.Xml.Serialization;
using BraveRex.Data;


namespace EC3.Data
{
    public class SpliceForces : ForceData
    {
        /// <summary>A new case holds its own forces, all zero.</summary>
        public SpliceForces()
        {
            Forces = new ForcesData();
            ForcesLeft = new ForcesData();
        }

        #region Fields
        /// <summary>
        /// Both force sets start null and are replaced only as whole objects through their setters.
        /// </summary>
        ForcesData m_forcesLeft;
        ForcesData m_forces;
        #endregion

        public ForcesData Forces
        {
            get
            {
                return m_forces;
            }
            set
            {
                m_forces = value;
                //Use property name as argument for OnPropertyChanged method!
                OnPropertyChanged(DataStrings.SpliceForces);
            }
        }

        /// <summary>
        /// Raises its own property name, separate from Forces, so listeners can tell which side was
        /// replaced.
        /// </summary>
        public ForcesData ForcesLeft
        {
            get
            {
                return m_forcesLeft;
            }
            set
            {
                m_forcesLeft = value;
                //Use property name as argument for OnPropertyChanged method!
                OnPropertyChanged(DataStrings.SpliceForcesLeft);
            }
        }

        #region overriden overrided

        /// <summary>
        /// Fixed by the class and excluded from XML, so only the force sets are written out.
        /// </summary>
        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.Splice; }
        }

        #endregion
    }
}
