using System.Windows.Controls;
using System.Collections.Generic;
using System.Xml.Serialization;
using BraveRex.Data;
using System.Linq;

namespace EC3.Data
{
    /// <summary>
    /// Base class for connection data
    /// </summary>
    public abstract class ConnData : BaseData
    {
        /// <summary>
        /// Gets connection type
        /// </summary>
        [XmlIgnore]
        public abstract ConnectionType Type { get; }
        /// <summary>
        /// Attach callbacks
        /// </summary>
        /// <param name="data">Project data for callback</param>
        public abstract void AttachedSelectors(ProjectData data);
        /// <summary>
        /// Detach callbacks
        /// </summary>
        /// <param name="data">Project data for callback</param>
        public abstract void DetachedSelectors(ProjectData data);

        #region F or R module
        /// <summary>
        /// Static, so the full or reduced mode is shared by every ConnData instance; setting IsFull
        /// changes IsF for all of them at once.
        /// </summary>
        static bool isF = true;
        /// <summary>
        /// Gets bool value meaning whether this class is F or R module.
        /// </summary>
        [XmlIgnore]
        public bool IsF { get { return isF; } }
        /// <summary>
        /// Sets bool value meaning whether this class is F module
        /// </summary>
        [XmlIgnore]
        public static bool IsFull { set { isF = value; } }
        #endregion

        /// <summary>
        /// Excluded from XML so Page controls are never serialized; after deserialization the
        /// dictionary is the empty one made by the constructor.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, Page> ValidateDictionary { get; set; }

        protected bool isReCalc;

        [XmlIgnore]
        public virtual bool IsReCalc
        {
            get { return isReCalc; }
            set { isReCalc = value; }
        }

        /// <summary>
        /// Returns the page of the first entry, or null when nothing is registered; a null result
        /// means no page is recorded for validation.
        /// </summary>
        public Page CheckValidation()
        {
            // Throws if ValidateDictionary was set to null through its public setter.
            if (ValidateDictionary.Count == 0)
                return null;

            return ValidateDictionary.First().Value;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ConnData"/> class.
        /// </summary>
        protected ConnData()
            : base()
        {
            ValidateDictionary = new Dictionary<string, Page>();
            // A new connection recomputes its dependent values only once AttachedSelectors has given
            // it its project's lists (IsReCalc on), not while a project file is read into it.
            isReCalc = false;
        }
    }
}
