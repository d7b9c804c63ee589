/*
 * Abstract base whose one method maps project data to a result.
 */
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public abstract class BaseCalc
    {
        /// <summary>
        /// Each concrete subclass must supply this calculation.
        /// </summary>
        public abstract BaseData Calculate(ProjectData data);
    }
}
