/*
 * Holds the force cases for tube endplate and tube base connections, in four classes that each
 * derive from ForceData and report a fixed ConnectionType. Endplate cases carry two ForcesData
 * sets, Forces and ForcesLeft, while base cases carry one. Each SetForces writes its arguments
 * into the Forces object already held instead of replacing it, so the Forces setter and its
 * OnPropertyChanged call are bypassed.
 */
using System;
using System.Xml.Serialization;
using BraveRex.Data;


namespace EC3.Data
{
    public class RTubeEndplateForces : ForceData, IConnectionEndplates
    {
        /// <summary>A new case holds its own forces, all zero.</summary>
        public RTubeEndplateForces()
        {
            // Both assignments go through the setters, so construction already raises
            // OnPropertyChanged once for each set.
            Forces = new ForcesData();
            ForcesLeft = new ForcesData();
        }

        #region Fields
        /// <summary>
        /// Set by the constructor. Only replacing either through a setter notifies listeners.
        /// </summary>
        ForcesData forcesLeft;
        ForcesData forces;
        #endregion

        public ForcesData Forces
        {
            get
            {
                return forces;
            }
            // Any instance, null included, is stored as given; a null here makes a later SetForces
            // throw NullReferenceException.
            set
            {
                forces = value;
                //Use property name as argument for OnPropertyChanged method!
                OnPropertyChanged(DataStrings.RTubeEndplateForces);
            }
        }

        /// <summary>
        /// SetForces never writes here, so this set changes only through this setter or direct
        /// edits to the object it holds.
        /// </summary>
        public ForcesData ForcesLeft
        {
            get
            {
                return forcesLeft;
            }
            set
            {
                forcesLeft = value;
                //Use property name as argument for OnPropertyChanged method!
                OnPropertyChanged(DataStrings.RTubeEndplateForces);
            }
        }

        #region overriden overrided

        /// <summary>
        /// The value is fixed for the class and not stored, so it is kept out of the XML.
        /// </summary>
        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.RTubeEndplate; }
        }

        /// <summary>
        /// Overwrites only NBarForce, VBarForce and MomentY of Forces; ForcesLeft and the other
        /// components keep their values. SetForces(10, 2, 5) leaves NBarForce 10, VBarForce 2 and
        /// MomentY 5.
        /// </summary>
        public void SetForces(double N, double V, double M)
        {
            Forces.NBarForce = N;
            Forces.VBarForce = V;
            Forces.MomentY = M;
        }

        #endregion
    }

    public class CTubeEndplateForces : ForceData, IConnectionEndplates
    {
        /// <summary>A new case holds its own forces, all zero.</summary>
        public CTubeEndplateForces()
        {
            Forces = new ForcesData();
            ForcesLeft = new ForcesData();
        }

        #region Fields
        ForcesData forcesLeft;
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
                OnPropertyChanged(DataStrings.CTubeEndplateForces);
            }
        }

        public ForcesData ForcesLeft
        {
            get
            {
                return forcesLeft;
            }
            set
            {
                forcesLeft = value;
                //Use property name as argument for OnPropertyChanged method!
                OnPropertyChanged(DataStrings.CTubeEndplateForcesLeft);
            }
        }

        #region overriden overrided

        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.CTubeEndplate; }
        }

        /// <summary>
        /// Same mapping as RTubeEndplateForces.SetForces: V lands in VBarForce and M in MomentY,
        /// with ForcesLeft untouched.
        /// </summary>
        public void SetForces(double N, double V, double M)
        {
            Forces.NBarForce = N;
            Forces.VBarForce = V;
            Forces.MomentY = M;
        }

        #endregion
    }

    public class RTubeBaseForces : ForceData, IConnectionBases
    {
        /// <summary>A new case holds its own forces, all zero.</summary>
        public RTubeBaseForces()
        {
            // A base case keeps a single set, so only Forces is created.
            Forces = new ForcesData();
        }

        #region Fields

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
                OnPropertyChanged(DataStrings.RTubeBaseForces);
            }
        }

        #region overriden overrided

        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.RTubeBase; }
        }

        /// <summary>
        /// The VZ and MZ values go to the unsuffixed VBarForce and Moment, while VY and MY go to
        /// the Y-suffixed properties. SetForces(100, 3, 4, 7, 8) gives NBarForce 100, VBarForceY 3,
        /// VBarForce 4, MomentY 7, Moment 8.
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

    public class CTubeBaseForces : ForceData, IConnectionBases
    {
        /// <summary>A new case holds its own forces, all zero.</summary>
        public CTubeBaseForces()
        {
            Forces = new ForcesData();
        }

        #region Fields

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
                OnPropertyChanged(DataStrings.CTubeBaseForces);
            }
        }

        #region overriden overrided

        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.CTubeBase; }
        }

        /// <summary>
        /// Same five-value mapping as RTubeBaseForces.SetForces; Forces is changed in place, so
        /// this method raises no OnPropertyChanged of its own.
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
