using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace EC3.Calc.CalcHelper
{
    /// <summary>
    /// Input (and calculation parameter) data for each bolt-row within the T-stub and between top and/or bottom T-stubs for friction joints
    /// </summary>
    public class BoltRowData
    {
        /// <summary>
        /// horizontal weld length of stiffener/bearing plates, assumed to be the same on each side of the web
        /// </summary>
        public double M { get; set; }
        /// <summary>
        /// vertical weld length of stiffener plates, assumed to be the same on each side of the web
        /// </summary>
        public double Mx { get; set; }
        /// <summary>
        /// additional weiing length at root of stiffener/bearing plates for EN 1090 calcs
        /// </summary>
        public double E { get; set; }
        /// <summary>
        /// additional weiing length at root of stiffener plates for EN 1090 calcs
        /// </summary>
        public double Ex { get; set; }
        /// <summary>
        /// projection of stiffener below root of T-Stub, or above top T-Stubs for friction joint
        /// </summary>
        public double P { get; set; }
        /// <summary>
        /// projection of stiffener plates below root, or above top T-Stubs for friction joint at the end of horizontal weld to free edge = M+2P+E
        /// </summary>
        public double M2 { get; set; }
        /// <summary>
        /// managans weld -  extra weld length at end of stiffener = M+2Pm + Mdist
        /// </summary>
        public double Mang { get; set; }
        /// <summary>
        /// combination factor for determining tensile resistance, based on effective length of tensile stress block
        /// </summary>
        public double bpFactor { get; set; }
        /// <summary>
        /// treat similar to StiffenerGap for Friction Joints, to calculate distance of this row to an adjacent row above.
        /// </summary>
        public double wDistAbove { get; set; }
        /// <summary>
        /// calc1 has multiple sub methods for base case (o ext's) - and external sumbng so need to know if ext end or not
        /// </summary>
        public bool IsExtLo { get; set; }
        /// <summary>
        /// row is internal i.e. NOT in flange outstands
        /// </summary>
        public bool IsInternal { get; set; }
        /// <summary>
        /// row is internal but in the flange outstands so treat as external in most ways
        /// </summary>
        public bool IsInternalExt { get; set; }
        /// <summary>
        /// first row in OTHER cols is in the flange outstand adjacent to a Hor Stif
        /// </summary>
        public bool IsFirstBelow { get; set; }
        /// <summary>
        /// row is the first one above or below the hor stif
        /// </summary>
        public bool IsNextToHorStif { get; set; }
        /// <summary>
        /// row is first one next to a Ver Stif
        /// </summary>
        public bool IsNextToVerStif { get; set; }
        public bool IsAbove { get; set; }
        public bool IsCorner { get; set; }
        /// <summary>
        /// flange bearing thickness between two T-stubs, can be plate or bolt head etc (see EN 1090 calcs or Bedenken Conference 25 calcs to determine) 
        /// </summary>
        public double Hj { get; set; }
        /// <summary>
        /// effctive length of flange on the right hand half of friction joint i.e. above hor stif on right of web
        /// </summary>
        public double E1 { get; set; }
        /// <summary>
        /// distance of line of symmetry from "above" row bot hoz weld along flange, measured at right angle to bolt row direction
        /// </summary>
        public double NC { get; set; }
        /// <summary>
        /// distance of line of symmetry from "above" row bot hoz weld along flange, measured not at right angle
        /// </summary>
        public double CP { get; set; }
        /// <summary>
        /// distance of line of symmetry from "above" row bot hoz weld along flange, measured not at right angle, at gage row 
        /// </summary>
        public double NCG { get; set; }
        /// <summary>
        /// distance of line of symmetry from "above" row bot hoz weld along flange, measured not at right angle, at gage row 
        /// </summary>
        public double CPG { get; set; }
        /// <summary>
        /// Effective flange length (on right half of joint) as treated as HEB plate on Elastic Foundation - for shear LEff
        /// </summary>
        public double LEff1 { get; set; }
        /// <summary>
        /// Effective flange length (on right half of joint) as treated as HEM plate - for shear LEff
        /// </summary>
        public double LEff2 { get; set; }
        /// <summary>
        /// Effective flange length (on right half of joint) as treated as HEB plate on Elastic Foundation - for shear LEff
        /// </summary>
        public double LEff1G { get; set; }
        /// <summary>
        /// Effective flange length (on right half of joint) as treated as HEM plate - for shear LEff
        /// </summary>
        public double LEff2G { get; set; }
        /// <summary>
        /// row is on top flange/plate
        /// </summary>
        public bool IsTopFlangeTstub { get; set; }
        /// <summary>
        /// row is on web/internal plate
        /// </summary>
        public bool IsWebTstub { get; set; }
        /// <summary>
        /// row is on low flange/plate
        /// </summary>
        public bool IsLowFlangeTstub { get; set; }

        /// <summary>
        /// Public parameterless constructor keeps the class usable by XmlSerializer; every double
        /// starts at 0 and every flag at false until set.
        /// </summary>
        public BoltRowData() { }

    }

    /// <summary>
    /// Public fields rather than properties; XmlSerializer and direct callers see them alike, and
    /// each distance stays 0 until set.
    /// </summary>
    public class RowDistData
    {
        /// <summary>
        /// distance to above row
        /// </summary>
        public double UD;
        /// <summary>
        /// distance to next row
        /// </summary>
        public double D;
        /// <summary>
        /// distance to below row
        /// </summary>
        public double LD;

        public RowDistData(double up, double distance, double low)
        {
            UD = up;
            D = distance;
            LD = low;
        }
    }
    /// <summary>
    /// Same layout as RowDistData but for the horizontal direction; LeD and RiD start at 0 when no
    /// neighbour is set.
    /// </summary>
    public class ColDistData
    {
        /// <summary>
        /// distance to left row
        /// </summary>
        public double LeD;
        /// <summary>
        /// distance to next row
        /// </summary>
        public double D;
        /// <summary>
        /// distance to right row
        /// </summary>
        public double RiD;

        public ColDistData(double left, double distance, double right)
        {
            LeD = left;
            D = distance;
            RiD = right;
        }
    }

    /// <summary>
    /// Output data for each bolt-row within the T-stub and between top and/or bottom T-stubs for friction joints
    /// </summary>
    public class BoltRowCapacity
    {
        /// <summary>
        /// Tension resistance for mode 1 on the LHS
        /// </summary>
        public double Ft1Rd;
        /// <summary>
        /// Tension resistance for mode 2 on the LHS
        /// </summary>
        public double Ft2Rd;
        /// <summary>
        /// Tension resistance for mode 3
        /// </summary>
        public double Ft3Rd;
        /// <summary>
        /// plastic capacity of half an outstand flange
        /// </summary>
        public double Mpl1Rd;
        /// <summary>
        /// plastic capacity of one side of the web (factored at each row to account for sharing between rows)
        /// </summary>
        public double Mpl2Rd;
        /// <summary>
        /// tension resistance of web
        /// </summary>
        public double FtWbRd;
        /// <summary>
        /// total capacity of 2 flanges OR 1 flange and web OR 1 flange and friction capacity
        /// </summary>
        public double FtjRd;
        /// <summary>
        /// Stays 0 unless assigned, so a reader must not take 0 as a computed resistance.
        /// </summary>
        public double FtjRdM;
        /// <summary>
        /// tension capacity after limiting to bolt capacity of bolt row
        /// </summary>
        public double FtRd;
        /// <summary>
        /// removed available bolt strain
        /// </summary>
        public double FtnrRd;
        /// <summary>
        /// initial tension capacity of bolt row (not limited to bolt capacity)
        /// </summary>
        public double FtrRd;
        /// <summary>
        /// min of Ft_Rd over all bolts, or if some bolts in first row
        /// </summary>
        public double FtRdGMin;
        /// <summary>
        /// min of Ft_Rd in the web
        /// </summary>
        public double FtWbRdGMin;
        /// <summary>
        /// The group modes' rows (FillcapacityOfRows adds one per group a row belongs to); the
        /// lists exist from the start, empty.
        /// </summary>
        public List<EC3.Data.GroupCapacityRow> Ft1RdGList = new List<EC3.Data.GroupCapacityRow>();
        public List<EC3.Data.GroupCapacityRow> Ft2RdGList = new List<EC3.Data.GroupCapacityRow>();
        public List<EC3.Data.GroupCapacityRow> FtWbRdGList = new List<EC3.Data.GroupCapacityRow>();
        /// <summary>
        /// Compression resistance of flange/stiffener/bearing plates
        /// </summary>
        public double FcfbRd;
        /// <summary>
        /// Compression resistance of web
        /// </summary>
        public double FbRd;
        /// <summary>
        /// Shear resistance for failure mode 1
        /// </summary>
        public double FvRd1;
        /// <summary>
        /// Shear resistance for failure mode 2
        /// </summary>
        public double FvRd2;
        /// <summary>
        /// Shear resistance for failure mode 3
        /// </summary>
        public double FvRd3;
        /// <summary>
        /// Shear resistance (minimum of fvrds and 2 and 3 - whatever is relevant for the row)
        /// </summary>
        public double FvRd;
        /// <summary>
        /// bearing under the head/nut
        /// </summary>
        public double BpRd;


    }

    /// <summary>
    /// Has no parameterless constructor, so XmlSerializer cannot create it; every instance comes
    /// from the constructor below with all seven values supplied.
    /// </summary>
    public class RowCalcData //stores stuff on each row on Hor Stif
    {
        public int Index;
        public double Value;
        public double LeffcpG;
        public double LeffncG;
        public double M;
        public double N;
        public bool IsInternal;

        /// <summary>
        /// Parameter order differs from field order: isInternal comes first here but is declared
        /// last, so positional callers must pass the flag before index.
        /// </summary>
        public RowCalcData(bool isInternal, int index, double value, double leffcpG, double leffncG, double m, double n)
        {
            Index = index;
            Value = value;
            LeffcpG = leffcpG;
            LeffncG = leffncG;
            M = m;
            N = n;
            IsInternal = isInternal;
        }
    }

}
