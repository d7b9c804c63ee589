using System;
using System.Xml.Serialization;

namespace EC3.Data
{
	/// <summary>
	/// Clase que contiene los datos relativos a las acciones sollicitantes en las uniones de tubos.DEBE HEREDAR DE ForceData
	/// </summary>
    public class TubeTrussForces:ForceData
    {
        /// <summary>A new case holds its own forces, all zero.</summary>
        public TubeTrussForces()
        {
            Chord1Forces = new ForcesData();
            Chord2Forces = new ForcesData();
            Diag1Forces = new ForcesData();
            Diag2Forces = new ForcesData();
            Diag3Forces = new ForcesData();
        }

        /// <summary>
        /// Type is derived from the class and has no setter, so it is kept out of the XML and comes
        /// back through the class itself on load.
        /// </summary>
        [XmlIgnore]
        public override ConnectionType Type
        {
            get
            {
                // Always TubeTruss, whatever forces are stored.
                return ConnectionType.TubeTruss;
            }
        }

        ///<summary>
	    /// Obtiene las acciones debidas a la carga máxima en cada diagonal
	    ///</summary>
        private ForcesData diag1forces;
        public ForcesData Diag1Forces
        {
            get { return diag1forces; }
            set 
            { 
                // The field is set before the notification so that listeners reading Diag1Forces
                // see the new value. Null is accepted and still notified.
                diag1forces = value;
                // Raised on every set, even when the same reference is assigned again.
                OnPropertyChanged(DataStrings.Diag1Forces);
            }
        }

        /// <summary>
        /// Obtiene las acciones debidas a la carga máxima en cada diagonal
        /// </summary>
        private ForcesData diag2forces;
        public ForcesData Diag2Forces
        {
            get { return diag2forces; }
            set 
            { 
                diag2forces = value;
                OnPropertyChanged(DataStrings.Diag2Forces);
            }
        }

        /// <summary>
        /// Obtiene las acciones debidas a la carga máxima en cada diagonal
        /// </summary>
        private ForcesData diag3forces;
        public ForcesData Diag3Forces
        {
            get { return diag3forces; }
            set 
            { 
                diag3forces = value;
                OnPropertyChanged(DataStrings.Diag3Forces);
            }
        }


        /// <summary>
        /// Obtiene las acciones debidas a la carga máxima en cada cordón
        /// </summary>
        private ForcesData chord1forces;
        /// <summary>
        /// Chord forces follow the same rule as the diagonals: store first, then notify.
        /// </summary>
        public ForcesData Chord1Forces
        {
            get { return chord1forces; }
            set 
            {
                chord1forces = value;
                OnPropertyChanged(DataStrings.Chord1Forces);
            }
        }


        /// <summary>
        /// Obtiene las acciones debidas a la carga máxima en cada cordón
        /// </summary>
        private ForcesData chord2forces;
        public ForcesData Chord2Forces
        {
            get { return chord2forces; }
            set 
            {
                chord2forces = value;
                OnPropertyChanged(DataStrings.Chord2Forces);
            }
        }
	}
}
