using System;
using System.Xml.Serialization;

namespace BraveRex.Data.Personalization
{
    /// <summary>
    /// A single item displayed within a PersonalizationContainer
    /// </summary>
    public class PersonalizationItem : BaseData
    {
        /// <summary>
        /// Notification of changes
        /// </summary>
        public event EventHandler<ItemChangedEventArgs> ItemChanged;

        /// <summary>
        /// Placement of the item within its container
        /// </summary>
        private Location placement;

        /// <summary>
        /// Horizontal placement of the item within its container
        /// </summary>
        private Alignment alignment;

        /// <summary>
        /// Position of the item within its container
        /// </summary>
        /// <remarks>Lower positions are at the top/start. 
        /// </remarks>
        private int position;

        /// <summary>
        /// Indicates whether this item is a "standard" item
        /// </summary>
        private bool bIsDefault;

        /// <summary>
        /// Container to hold the arbitrary Item value
        /// </summary>
        private object itemData;

        public PersonalizationItem()
        {
        }

        /// <summary>
        /// A new item holds the empty value of its type and is not placed; a default item shows
        /// today's date where it holds a date.
        /// </summary>
        public PersonalizationItem(Type itemType)
        {
            if (itemType == typeof(string))
                itemData = string.Empty;
            else if (itemType.IsArray)
                itemData = Array.CreateInstance(itemType.GetElementType(), 0);
            else
                itemData = Activator.CreateInstance(itemType);
            bIsDefault = true;
        }

        /// <summary>
        /// Gets/Sets the placement of the item
        /// </summary>
        public Location Placement
        {
            get
            {
                return placement;
            }
            set
            {
                // Both notifications are raised only on a real change, so assigning the same
                // placement again is silent.
                if (placement != value)
                {
                    // The old value is kept so listeners can tell where the item was before the
                    // move.
                    Location oldValue = placement;
                    placement = value;
                    if (ItemChanged != null)
                        ItemChanged(
                            this,
                            new ItemChangedEventArgs(
                                oldValue,
                                placement,
                                alignment,
                                position));
                    // ItemChanged is always raised before the binding notification.
                    OnPropertyChanged("");
                }
            }
        }

        /// <summary>
        /// Gets/Sets the horizontal placement of the item within its container
        /// </summary>
        public Alignment Align
        {
            get
            {
                return alignment;
            }
            set
            {
                // Both notifications are raised only on a real change, so assigning the same
                // alignment again is silent.
                if (alignment != value)
                {
                    Alignment oldValue = alignment;
                    alignment = value;
                    if (ItemChanged != null)
                        ItemChanged(
                            this,
                            new ItemChangedEventArgs(
                                oldValue,
                                alignment,
                                placement,
                                position));
                    OnPropertyChanged("");
                }
            }
        }

        /// <summary>
        /// Gets the combined position value of the item, built from its local position, placement and alignment
        /// </summary>
        [XmlIgnore]
        public int OverallPosition
        {
            get
            {
                // Subtracting from 65535 inverts the order, so a lower local position gives a
                // larger value: position 0 gives 65535 and position 5 gives 65530. The placement
                // and alignment values are then merged in with bitwise OR.
                return (65535 - position) | ((int)placement) | ((int)alignment);
            }
        }

        /// <summary>
        /// Gets/Sets the position of the PersonalizationItem within its container
        /// </summary>
        public int LocalPosition
        {
            get
            {
                return position;
            }
            set
            {
                // The change is ignored without any notification when the value is unchanged or
                // negative, so a position is never set below zero.
                if ((position != value) && (value >= 0))
                {
                    // The old value is captured before the overwrite so the event arguments can
                    // carry both the previous and the new position.
                    int oldValue = position;
                    position = value;
                    if (ItemChanged != null)
                        ItemChanged(
                            this,
                            new ItemChangedEventArgs(
                                oldValue,
                                position,
                                placement,
                                alignment));
                    OnPropertyChanged("");
                }
            }
        }

        /// <summary>
        /// Reposition the item to one step lower within its container
        /// </summary>
        public void IncrementPosition()
        {
            // This goes through the LocalPosition setter, so listeners are notified. A larger
            // value places the item further down or later in its container.
            LocalPosition += 1;
        }

        /// <summary>
        /// Gets/Sets whether this item is considered a "standard" item
        /// </summary>
        /// <remarks>
        /// Warning: binding this property to anything volatile (like a view) can cause
        /// extremely negative behavior
        /// </remarks>
        public bool IsDefault
        {
            get
            {
                return this.bIsDefault;
            }
            set
            {
                // This setter has no equality check, so every assignment raises both
                // notifications, even when the value is unchanged.
                bIsDefault = value;
                if (ItemChanged != null)
                    ItemChanged(
                        this,
                        new ItemChangedEventArgs(
                            itemData,
                            placement,
                            alignment,
                            position));
                OnPropertyChanged("");
                // The Date getter reports today's date for standard items, so a DateTime item's
                // displayed value depends on this flag.
                if (ItemType == typeof(DateTime))
                    OnPropertyChanged("");
            }
        }

        /// <summary>
        /// Gets/Sets the contained item value
        /// </summary>
        public object Item
        {
            get
            {
                return itemData;
            }
            set
            {
                // This setter raises only ItemChanged. It does not raise a binding notification,
                // and it performs no equality check.
                itemData = value;
                if (ItemChanged != null)
                    ItemChanged(
                        this,
                        new ItemChangedEventArgs(
                            itemData,
                            placement,
                            alignment,
                            position));
            }
        }

        /// <summary>
        /// Gets/Sets the item value as a string (ignored if item is not a string)
        /// </summary>
        [XmlIgnore]
        public string Text
        {
            get
            {
                string sValue = null;
                // The type check uses exact type equality. Any non-string value, or null, yields
                // an empty string, so this getter never returns null.
                if ((itemData != null) &&
                    (itemData.GetType() == typeof(string)))
                    sValue = itemData as string;
                else
                    sValue = string.Empty;
                return sValue;
            }
            set
            {
                // The Text, Date and Bitmap setters all replace the single shared value, whatever
                // type it held before.
                itemData = value;
                if (ItemChanged != null)
                    ItemChanged(
                        this,
                        new ItemChangedEventArgs(
                            itemData,
                            placement,
                            alignment,
                            position));
                OnPropertyChanged("");
                OnPropertyChanged("");
            }
        }

        /// <summary>
        /// Gets/Sets the item value as a DateTime value (today's date if item is not a DateTime
        /// or is a "standard" item)
        /// </summary>
        [XmlIgnore]
        public DateTime Date
        {
            get
            {
                DateTime dtValue = DateTime.Today;
                // Today's date is returned when the value is missing, is not a DateTime, or
                // belongs to a standard item. In those cases the stored value is left untouched.
                if ((itemData != null) &&
                    (itemData.GetType() == typeof(DateTime)) &&
                    !bIsDefault)
                    dtValue = (DateTime)itemData;
                else
                    dtValue = DateTime.Today;
                return dtValue;
            }
            set
            {
                itemData = value;
                if (ItemChanged != null)
                    ItemChanged(
                        this,
                        new ItemChangedEventArgs(
                            itemData,
                            placement,
                            alignment,
                            position));
                OnPropertyChanged("");
                OnPropertyChanged("");
            }
        }

        /// <summary>
        /// Gets/Sets the item value as a set of bytes representing a bitmap image 
        /// (ignored if item is not a byte[])
        /// </summary>
        [XmlIgnore]
        public byte[] Bitmap
        {
            get
            {
                byte[] rgbData;
                // Any value that is not a byte array, including null, yields a new empty array, so
                // callers never receive null from this getter.
                if ((itemData != null) &&
                    (itemData.GetType() == typeof(byte[])))
                    rgbData = (byte[])itemData;
                else
                    rgbData = new byte[] { };

                return rgbData;
            }
            set
            {
                itemData = value;
                if (ItemChanged != null)
                    ItemChanged(
                        this,
                        new ItemChangedEventArgs(
                            itemData,
                            placement,
                            alignment,
                            position));
                OnPropertyChanged("");
                OnPropertyChanged("");
            }
        }

        /// <summary>
        /// Gets the runtime type of the contained item object.
        /// </summary>
        [XmlIgnore]
        public Type ItemType
        {
            get
            {
                // This returns null when no value is set. When a value is set, it returns the
                // runtime type rather than the type of the setter that stored it.
                if (itemData == null)
                    return null;
                return itemData.GetType();
            }
        }
    }
}
