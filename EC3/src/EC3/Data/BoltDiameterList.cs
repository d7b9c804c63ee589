/*
 * A serializable collection of Bolt values built on MultiSelectableCollection, whose constructors
 * pass useClone and maxInsertions unchanged to the base class.
 */
using System;
using BraveRex.Data;

namespace EC3.Data
{
    [Serializable]
    public class BoltDiameterList : MultiSelectableCollection<Bolt>
    {
        public BoltDiameterList() { }

        public BoltDiameterList(bool useClone) : base(useClone) { }

        public BoltDiameterList(int maxInsertions) : base(maxInsertions) { }

        /// <summary>
        /// The class keeps no state of its own.
        /// </summary>
        public BoltDiameterList(bool useClone, int maxInsertions) 
            : base(useClone, maxInsertions) { }
    }
}
