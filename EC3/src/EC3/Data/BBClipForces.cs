using System;
using System.Xml.Serialization;
using BraveRex.Data;


namespace EC3.Data
{
    public class BBClipForces : ForceData
    {
        /// <summary>A new case holds its own forces, all zero.</summary>
        public BBClipForces()
        {
            Forces = new ForcesData();
            ForcesMain = new ForcesData();
        }

        #region Fields
        /// <summary>
        /// Both force sets start null. Only whole-object replacement through the setters raises a
        /// change.
        /// </summary>
        ForcesData m_forcesMain;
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
                OnPropertyChanged(DataStrings.BBClipForces);
            }
        }

        /// <summary>
        /// Raises a name distinct from Forces, so the interface can react to the main-member forces
        /// alone.
        /// </summary>
        public ForcesData ForcesMain
        {
            get
            {
                return m_forcesMain;
            }
            set
            {
                m_forcesMain = value;
                //Use property name as argument for OnPropertyChanged method!
                OnPropertyChanged(DataStrings.BBClipForcesMain);
            }
        }

        #region overriden overrided

        /// <summary>
        /// Constant per class and ignored by XML serialization.
        /// </summary>
        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.BBClip; }
        }

        #endregion
    }
}
