/*
 * Holds one weld segment's data as plain fields behind get/set properties that store whatever is
 * given, with no checks or derived values; a segment can be built empty or copied from another.
 */
namespace EC3.Calc.CalcHelper
{
    public class WeldSegment
    {

        /// <summary>
        /// Inert is 0, the enum's default value, so a segment made by the empty constructor starts
        /// Inert until Status is set.
        /// </summary>
        public enum SegmentStatus
        {
            Inert = 0,
            Positive = 1,
            Negative = 2
        }

        double sizeY;
        double sizeZ;
        double distToY;
        double distToZ;
        /// <summary>
        /// Starts at 1, so a new empty segment counts once; every other field starts at zero or
        /// false.
        /// </summary>
        double count = 1;
        double angle;
        SegmentStatus status;
        bool weldIsVer;

        public WeldSegment()
        {
        }

        /// <summary>
        /// Copies all eight values through the other segment's properties, so the new one can then
        /// be changed without touching s; a null s throws NullReferenceException.
        /// </summary>
        public WeldSegment(WeldSegment s)
        {
            

            sizeY = s.SizeY;
            sizeZ = s.SizeZ;
            distToY = s.DistToY;
            distToZ = s.DistToZ;
            count = s.Count;
            angle = s.Angle;
            status = s.Status;
            weldIsVer = s.WeldIsVer;


        }

        public double SizeY
        {
            get
            {
                return sizeY;
            }
            set
            {
                sizeY = value;
            }
        }

        public double SizeZ
        {
            get
            {
                return sizeZ;
            }
            set
            {
                sizeZ = value;
            }
        }

        public double DistToY
        {
            get
            {
                return distToY;
            }
            set
            {
                distToY = value;
            }
        }

        public double DistToZ
        {
            get
            {
                return distToZ;
            }
            set
            {
                distToZ = value;
            }
        }


        /// <summary>
        /// Kept as a double, so a fractional count is stored as given.
        /// </summary>
        public double Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }

        public double Angle
        {
            get
            {
                return angle;
            }
            set
            {
                angle = value;
            }
        }

        public SegmentStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public bool WeldIsVer
        {
            get
            {
                return weldIsVer;
            }
            set
            {
                weldIsVer = value;
            }
        }
    }
}
