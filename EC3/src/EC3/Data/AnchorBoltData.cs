namespace EC3.Data
{
    /// <summary>
    /// Anchor bolt data for base plate configuration
    /// </summary>
    public class AnchorBoltData : BoltData
    {
        /// <summary>
        /// Gets or sets the length of the anchor plate
        /// </summary>
        public double Height
        {
            get { return height; }
            set
            {
                // The value is stored as given with no range check, and a notification is raised
                // on every set, even when the value is unchanged.
                height = value;
                OnPropertyChanged(DataStrings.Height);
            }
        }
        /// <summary>
        /// Gets or sets the embedded length of the anchor plate
        /// </summary>
        public double HeightEffective
        {
            get { return heightEffective; }
            set
            {
                heightEffective = value;
                // Listeners are told on every set, so a binding refreshes even when the same
                // embedded length is written again.
                OnPropertyChanged(DataStrings.HeightEffective);
            }
        }
        /// <summary>
        /// Gets or sets the anchor plate type
        /// </summary>
        public AnchorBoltType AnchorType
        {
            get { return anchorType; }
            set
            {
                anchorType = value;
                OnPropertyChanged(DataStrings.AnchorType);
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="AnchorBoltData"/> class.
        /// </summary>
        public AnchorBoltData()
            : base()
        {

        }
        /// <summary>
        /// Create fake data
        /// </summary>
        protected override void CreateFakeData()
        {
            // Assigns the fields directly so no change notifications are raised while the fake
            // values are set up.
            heightEffective = 0.4;
            height = 0.5;
            anchorType = AnchorBoltType.Straight;
        }

        double height;
        double heightEffective;
        AnchorBoltType anchorType;
    }
}
