/*
 * A serializable Selector of Bolt values that adds only a parameterless constructor.
 */
using System;
using BraveRex.Data;

namespace EC3.Data
{
    [Serializable]
    public class BoltDiameterSelector : Selector<Bolt>
    {
        public BoltDiameterSelector() { }
    }
}
