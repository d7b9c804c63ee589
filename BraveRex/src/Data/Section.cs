/*
 * Holds one structural cross-section record: a numeric type code, the database and unit strings,
 * three nominal dimensions, and many DataCell properties. Each setter raises OnPropertyChanged,
 * inherited from BaseData. FullName builds a display name from Name and the dimensions, and
 * ToString returns that name. Type is matched against three code lists to choose formulas. MSY and
 * MSZ fall back to a computed value when their stored value is zero, and Avy, Avz and the W
 * properties are computed on every read from stored cells. No computed value is written back to a
 * field.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace BraveRex.Data
{
    [Serializable]
    public partial class Section : BaseData
    {
        /// <summary>
        /// Returns the composed FullName, so lists and bindings that call ToString show the name
        /// with its dimensions, not the bare Name.
        /// </summary>
        public override string ToString()
        {
            return FullName;
        }

        #region --> BackingFiled

        private int m_Type;
        private string m_Database;
        private string m_Name;
        /// <summary>
        /// Both strings are used only by FullName. xWithZero is appended in place of a missing
        /// third dimension when the second one is present.
        /// </summary>
        private static readonly string xSeparator = "x";
        private static readonly string xWithZero = "x0";
        private string m_Description;
        /// <summary>
        /// A dimension of zero means "absent" for FullName: a zero Dim1 hides all three dimensions,
        /// and a zero Dim2 or Dim3 hides only its own part.
        /// </summary>
        private double m_Dim1;
        private double m_Dim2;
        private double m_Dim3;
        private string m_SectionDBUnits;
        private string m_LengthDBUnits;
        private string m_WeightDBUnits;
        private DataCell m_H;
        private DataCell m_B;
        private DataCell m_EA;
        private DataCell m_ES;
        private DataCell m_B_2;
        private DataCell m_ES_2;
        private DataCell m_RA;
        private DataCell m_RS;
        private DataCell m_GAP;
        private DataCell m_VY;
        private DataCell m_VPY;
        private DataCell m_VZ;
        private DataCell m_VPZ;
        private DataCell m_GAMMA;
        private DataCell m_P1_L;
        private DataCell m_P1_T;
        private DataCell m_P2_L;
        private DataCell m_P2_T;
        private DataCell m_P3_L;
        private DataCell m_P3_T;
        private DataCell m_P4_L;
        private DataCell m_P4_T;
        private DataCell m_A_1;
        private DataCell m_A_2;
        private DataCell m_SURF;
        private DataCell m_SX;
        private DataCell m_IX;
        private DataCell m_IY;
        private DataCell m_IZ;
        private DataCell m_TORS;
        private DataCell m_SY;
        private DataCell m_SZ;
        private DataCell m_MSY;
        private DataCell m_MSZ;
        private DataCell m_SHEAR_QY;
        private DataCell m_SHEAR_QZ;
        private DataCell m_MASS;
        private DataCell m_IOMEGA;
        private bool m_IS_THIN;
        #endregion

        #region --> Public Properties

        /// <summary>
        /// Type selects which formula family MSY, MSZ, Avy and Avz use, through the Contains checks
        /// against the three filter arrays below.
        /// </summary>
        public int Type
        {
            get {return m_Type; }
            set
            {
                // The int and string setters skip the event when the value is unchanged. The
                // double and DataCell setters below raise it on every assignment.
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged(nameof(Type));
                }
            }
        }
        public string Database
        {
            get { return m_Database; }
            set
            {
                if (m_Database != value)
                {
                    m_Database = value;
                    OnPropertyChanged(nameof(Database));
                }
            }
        }
        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// FullName is not written to XML; after loading it is rebuilt from Name and Dim1 to Dim3.
        /// </summary>
        [XmlIgnore]
        public string FullName
        {
            get
            {
                StringBuilder str = new StringBuilder(m_Name);
                // Example: Name "HE", Dim1 100, Dim2 50, Dim3 0 gives "HE", then WhiteSpace, then
                // "100x50x0". With Dim2 0 and Dim3 8 it gives "HE", WhiteSpace, "100x8".
                // StringBuilder formats each double with the current culture.
                if (m_Dim1 != 0)
                {
                    str.Append(Workspace.WhiteSpace);
                    str.Append(m_Dim1);
                    if (m_Dim2 != 0)
                    {
                        str.Append(xSeparator);
                        str.Append(m_Dim2);
                        // The "x0" is added only when Dim2 is present and Dim3 is zero. With it,
                        // the string still shows three parts.
                        if (m_Dim3 == 0)
                        {
                            str.Append(xWithZero);
                        }
                    }
                    // This is checked outside the Dim2 block, so a third dimension is shown even
                    // when Dim2 is zero.
                    if (m_Dim3 != 0)
                    {
                        str.Append(xSeparator);
                        str.Append(m_Dim3);
                    }
                }
                return str.ToString();
            }

            set
            {
                // The value is compared with the composed name, so assigning the string currently
                // shown does nothing, and an empty string is ignored.
                if (value.Length > 0 && value != FullName)
                {
                    Name = value;
                    // The dimensions are zeroed so that the getter afterwards returns exactly the
                    // assigned text as Name. The chained assignment sets Dim3 first, then Dim2,
                    // then Dim1, and each raises its own event before the FullName event.
                    Dim1 = Dim2 = Dim3 = 0;
                    OnPropertyChanged(nameof(FullName));
                }
            }
        }

        public string Description
        {
            get { return m_Description; }
            set
            {
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged(nameof(Description));
                }
            }
        }
        /// <summary>
        /// Changing a dimension changes FullName, but this setter raises only the Dim1 event.
        /// </summary>
        public double Dim1
        {
            get { return m_Dim1; }
            set
            {
                m_Dim1 = value;
                OnPropertyChanged(nameof(Dim1));
            }
        }
        public double Dim2
        {
            get { return m_Dim2; }
            set
            {
                m_Dim2 = value;
                OnPropertyChanged(nameof(Dim2));
            }
        }
        public double Dim3
        {
            get { return m_Dim3; }
            set
            {
                m_Dim3 = value;
                OnPropertyChanged(nameof(Dim3));
            }
        }
        public string SectionDBUnits
        {
            get { return m_SectionDBUnits; }
            set
            {
                if (m_SectionDBUnits != value)
                {
                    m_SectionDBUnits = value;
                    OnPropertyChanged(nameof(SectionDBUnits));
                }
            }
        }

        public string LengthDBUnits
        {
            get { return m_LengthDBUnits; }
            set
            {
                if (m_LengthDBUnits != value)
                {
                    m_LengthDBUnits = value;
                    OnPropertyChanged(nameof(LengthDBUnits));
                }
            }
        }

        public string WeightDBUnits
        {
            get { return m_WeightDBUnits; }
            set
            {
                if (m_WeightDBUnits != value)
                {
                    m_WeightDBUnits = value;
                    OnPropertyChanged(nameof(WeightDBUnits));
                }
            }
        }

        /// <summary>
        /// DataCell setters store the reference as given and always raise the event. The getters of
        /// MSY and MSZ are the only ones that can return something other than the stored cell.
        /// </summary>
        public DataCell H
        {
            get { return m_H; }
            set { m_H = value; OnPropertyChanged(nameof(H)); }
        }
        public DataCell B
        {
            get { return m_B; }
            set { m_B = value; OnPropertyChanged(nameof(B)); }
        }
        public DataCell EA
        {
            get { return m_EA; }
            set { m_EA = value; OnPropertyChanged(nameof(EA)); }
        }
        public DataCell ES
        {
            get { return m_ES; }
            set { m_ES = value; OnPropertyChanged(nameof(ES)); }
        }
        public DataCell B_2
        {
            get { return m_B_2; }
            set { m_B_2 = value; OnPropertyChanged(nameof(B_2)); }
        }
        public DataCell ES_2
        {
            get { return m_ES_2; }
            set { m_ES_2 = value; OnPropertyChanged(nameof(ES_2)); }
        }
        public DataCell RA
        {
            get { return m_RA; }
            set { m_RA = value; OnPropertyChanged(nameof(RA)); }
        }
        public DataCell RS
        {
            get { return m_RS; }
            set { m_RS = value; OnPropertyChanged(nameof(RS)); }
        }
        public DataCell GAP
        {
            get { return m_GAP; }
            set { m_GAP = value; OnPropertyChanged(nameof(GAP)); }
        }
        public DataCell VY
        {
            get { return m_VY; }
            set { m_VY = value; OnPropertyChanged(nameof(VY)); }
        }
        public DataCell VPY
        {
            get { return m_VPY; }
            set { m_VPY = value; OnPropertyChanged(nameof(VPY)); }
        }
        public DataCell VZ
        {
            get { return m_VZ; }
            set { m_VZ = value; OnPropertyChanged(nameof(VZ)); }
        }
        public DataCell VPZ
        {
            get { return m_VPZ; }
            set { m_VPZ = value; OnPropertyChanged(nameof(VPZ)); }
        }
        public DataCell GAMMA
        {
            get { return m_GAMMA; }
            set { m_GAMMA = value; OnPropertyChanged(nameof(GAMMA)); }
        }
        public DataCell P1_L
        {
            get { return m_P1_L; }
            set { m_P1_L = value; OnPropertyChanged(nameof(P1_L)); }
        }
        public DataCell P1_T
        {
            get { return m_P1_T; }
            set { m_P1_T = value; OnPropertyChanged(nameof(P1_T)); }
        }
        public DataCell P2_L
        {
            get { return m_P2_L; }
            set { m_P2_L = value; OnPropertyChanged(nameof(P2_L)); }
        }
        public DataCell P2_T
        {
            get { return m_P2_T; }
            set { m_P2_T = value; OnPropertyChanged(nameof(P2_T)); }
        }
        public DataCell P3_L
        {
            get { return m_P3_L; }
            set { m_P3_L = value; OnPropertyChanged(nameof(P3_L)); }
        }
        public DataCell P3_T
        {
            get { return m_P3_T; }
            set { m_P3_T = value; OnPropertyChanged(nameof(P3_T)); }
        }
        public DataCell P4_L
        {
            get { return m_P4_L; }
            set { m_P4_L = value; OnPropertyChanged(nameof(P4_L)); }
        }
        public DataCell P4_T
        {
            get { return m_P4_T; }
            set { m_P4_T = value; OnPropertyChanged(nameof(P4_T)); }
        }
        public DataCell A_1
        {
            get { return m_A_1; }
            set { m_A_1 = value; OnPropertyChanged(nameof(A_1)); }
        }
        public DataCell A_2
        {
            get { return m_A_2; }
            set { m_A_2 = value; OnPropertyChanged(nameof(A_2)); }
        }
        public DataCell SURF
        {
            get { return m_SURF; }
            set { m_SURF = value; OnPropertyChanged(nameof(SURF)); }
        }
        public DataCell SX
        {
            get { return m_SX; }
            set { m_SX = value; OnPropertyChanged(nameof(SX)); }
        }
        public DataCell IX
        {
            get { return m_IX; }
            set { m_IX = value; OnPropertyChanged(nameof(IX)); }
        }
        public DataCell IY
        {
            get { return m_IY; }
            set { m_IY = value; OnPropertyChanged(nameof(IY)); }
        }
        public DataCell IZ
        {
            get { return m_IZ; }
            set { m_IZ = value; OnPropertyChanged(nameof(IZ)); }
        }
        public DataCell TORS
        {
            get { return m_TORS; }
            set { m_TORS = value; OnPropertyChanged(nameof(TORS)); }
        }
        public DataCell SY
        {
            get { return m_SY; }
            set { m_SY = value; OnPropertyChanged(nameof(SY)); }
        }
        public DataCell SZ
        {
            get { return m_SZ; }
            set { m_SZ = value; OnPropertyChanged(nameof(SZ)); }
        }
        /// <summary>
        /// When the stored MSY is zero for a known shape family, the getter returns a value
        /// computed from H, B, ES and EA. The setter still stores only the assigned cell.
        /// </summary>
        public DataCell MSY
        {
            // Because XmlSerializer reads this getter when it saves, a computed fallback is
            // written in place of the stored zero.
            get
            {
                // H family: ES·B·(H−ES) + EA·(H−2·ES)²/4. Example: H 200, B 100, ES 10, EA 6 gives
                // 190000 + 48600 = 238600.
                if (SectionHFilter.Contains(Type))
                {
                    // Circle tube: (H³ − (H−2·ES)³)/6, so H 100, ES 5 gives 271000/6 ≈ 45166.7.
                    // Rect tube: (B·H² − (B−2·EA)(H−2·ES)²)/4, so B 100, H 200, EA 10, ES 10 gives
                    // (4000000 − 2592000)/4 = 352000. Any other Type, or a nonzero stored value,
                    // returns m_MSY as stored.
                    if (m_MSY.Value == 0)
                        return new DataCell(ES * B * (H - ES) +
                                            EA *
                                            Math.Pow(H - 2 * ES, 2) /
                                            4);
                    else
                        return m_MSY;
                }
                else if (SectionCircleTubeFilter.Contains(Type) &&
                         m_MSY.Value == 0)
                    return new DataCell((
                            Math.Pow(H, 3) -
                            Math.Pow(H - ES * 2, 3))
                            / 6);
                else if (SectionRectTubeFilter.Contains(Type) &&
                         m_MSY.Value == 0)
                    return new DataCell(((
                            B * Math.Pow(H, 2) -
                            (B - EA * 2) * (Math.Pow(H - ES * 2, 2)))
                            / 4));
                else return m_MSY;
            }
            // Assigning a zero cell here makes the getter compute the fallback again on each read.
            set { m_MSY = value; OnPropertyChanged(nameof(MSY)); }
        }
        /// <summary>
        /// This mirrors MSY with the roles of H/ES and B/EA swapped. Each family computes a
        /// fallback only while the stored value is zero.
        /// </summary>
        public DataCell MSZ
        {
            get
            {
                // H family: ES·B²/2 + (H−2·ES)·EA²/4. With H 200, B 100, ES 10, EA 6 this gives
                // 50000 + 1620 = 51620.
                if (SectionHFilter.Contains(Type))
                {
                    // Circle tube uses B and EA here: (B³ − (B−2·EA)³)/6. Rect tube: (H·B² −
                    // (H−2·ES)(B−2·EA)²)/4, so H 200, B 100, ES 10, EA 10 gives (2000000 −
                    // 1152000)/4 = 212000.
                    if (m_MSZ.Value == 0)
                        return new DataCell(
                            ES * Math.Pow(B, 2) / 2 +
                            (H - 2 * ES) * Math.Pow(EA, 2) / 4);
                    else
                        return m_MSZ;
                }
                else if (SectionCircleTubeFilter.Contains(Type) &&
                         m_MSZ.Value == 0)
                    return new DataCell(
                        (Math.Pow(B, 3) -
                        System.Math.Pow(B - EA * 2, 3)) /
                        6);
                else if (SectionRectTubeFilter.Contains(Type) &&
                         m_MSZ.Value == 0)
                    return new DataCell(
                        (H * Math.Pow(B, 2) -
                        (H - ES * 2) * (Math.Pow(B - EA * 2, 2)))
                        /4);
                else return m_MSZ;
            }
            set { m_MSZ = value; OnPropertyChanged(nameof(MSZ)); }
        }
        public DataCell SHEAR_QY
        {
            get { return m_SHEAR_QY; }
            set { m_SHEAR_QY = value; OnPropertyChanged(nameof(SHEAR_QY)); }
        }
        public DataCell SHEAR_QZ
        {
            get { return m_SHEAR_QZ; }
            set { m_SHEAR_QZ = value; OnPropertyChanged(nameof(SHEAR_QZ)); }
        }
        public DataCell MASS
        {
            get { return m_MASS; }
            set { m_MASS = value; OnPropertyChanged(nameof(MASS)); }
        }
        public DataCell IOMEGA
        {
            get { return m_IOMEGA; }
            set { m_IOMEGA = value; OnPropertyChanged(nameof(IOMEGA)); }
        }
        public bool IS_THIN
        {
            get { return m_IS_THIN; }
            set { m_IS_THIN = value; OnPropertyChanged(nameof(IS_THIN)); }
        }
        #endregion

        #region --> CalcProperties

        /// <summary>
        /// Computed from SX and the shape cells on every read and never stored. A Type outside the
        /// three filters yields 0.
        /// </summary>
        [XmlIgnore]
        public DataCell Avy
        {
            get
            {
                // H family, called with SX, B, ES, EA and RA: SX − 2·B·ES + (EA + 2·RA)·ES.
                // Example: SX 5000, B 100, ES 10, EA 6, RA 12 gives 5000 − 2000 + 300 = 3300.
                Func<double, double, double, double, double, double> HAnswer = (A, b, tf, tw, r) =>
                {
                    return A - 2 * b * tf + (tw + 2 * r) * tf;
                };
                // Circle tube: 2·SX/π, so SX 1000 gives about 636.6.
                Func<double, double> BAnswer = (A) =>
                {
                    return 2 * A / Math.PI;
                };
                // Rect tube: the share of SX in proportion to H, so SX 3000, H 200, B 100 gives
                // 2000.
                Func<double, double, double, double> RectTubeAnswer = (A, h, b) =>
                {
                    return A * h / (h + b);
                };
                // The filter arrays have no code in common, so at most one branch matches and the
                // order of the checks does not change the result.
                if (SectionHFilter.Contains(Type)) return (DataCell)(HAnswer(SX, B, ES, EA, RA));
                if (SectionCircleTubeFilter.Contains(Type)) return (DataCell)(BAnswer(SX));
                if (SectionRectTubeFilter.Contains(Type)) return (DataCell)(RectTubeAnswer(SX, H, B));
                return (DataCell)(0);
            }
        }
        /// <summary>
        /// This is the counterpart of Avy for the other axis, with the same type dispatch and a
        /// result of 0 for other types.
        /// </summary>
        [XmlIgnore]
        public DataCell Avz
        {
            get
            {
                // H family, called with SX, H, ES, EA and RA: SX − H·EA + 2·(ES + RA)·EA. With SX
                // 5000, H 200, EA 6, ES 10, RA 12 this gives 5000 − 1200 + 264 = 4064.
                Func<double, double, double, double, double, double> HAnswer = (A, h, tf, tw, r) =>
                {
                    return A - h * tw + 2 * (tf + r) * tw;
                };
                Func<double, double> BAnswer = (A) =>
                {
                    return 2 * A / Math.PI;
                };
                // Rect tube takes the B share, so SX 3000, B 100, H 200 gives 1000. Together with
                // Avy this adds up to SX.
                Func<double, double, double, double> RectTubeAnswer = (A, b, h) =>
                {
                    return A * b / (b + h);
                };
                
                if (SectionHFilter.Contains(Type)) return (DataCell)(HAnswer(SX, H, ES, EA, RA));
                if (SectionCircleTubeFilter.Contains(Type)) return (DataCell)(BAnswer(SX));
                if (SectionRectTubeFilter.Contains(Type)) return (DataCell)(RectTubeAnswer(SX, B, H));
                return (DataCell)(0);
            }
        }
        /// <summary>
        /// Dividing by the smaller of VPZ and VZ gives the larger modulus. Example: IY 1000, VZ 10,
        /// VPZ 20 gives Wyp 100 and Wym 50.
        /// </summary>
        [XmlIgnore]
        public DataCell Wyp
        {
            get { return (DataCell)(IY / Math.Min(VPZ, VZ)); }
        }
        [XmlIgnore]
        public DataCell Wym
        {
            get { return (DataCell)(IY / Math.Max(VPZ, VZ)); }
        }
        /// <summary>
        /// These are the same as Wyp and Wym but use IZ with VY and VPY. The min gives Wzp and the
        /// max gives Wzm.
        /// </summary>
        [XmlIgnore]
        public DataCell Wzp
        {
            get { return (DataCell)(IZ / Math.Min(VPY, VY)); }
        }
        [XmlIgnore]
        public DataCell Wzm
        {
            get { return (DataCell)(IZ / Math.Max(VPY, VY)); }
        }

        #endregion

        /// <summary>
        /// A new array is built on every access. The codes are matched with LINQ's Contains against
        /// Type.
        /// </summary>
        private int[] SectionRectTubeFilter
        {
            get
            {
                return new int[] { 31, 35, 47 };
            }
        }
        /// <summary>
        /// The I and H shapes, as the calculations list them.
        /// </summary>
        private int[] SectionHFilter
        {
            get
            {
                return new int[] { -1, 10, 11, 12, 13, 14, 15, 20, 21, 22, 23, 24, 25, 30 };
            }
        }
        /// <summary>
        /// This is the only code that selects the circle-tube formulas in MSY, MSZ, Avy and Avz.
        /// </summary>
        private int[] SectionCircleTubeFilter
        {
            get
            {
                return new int[] { 36 };
            }
        }
    }
}
