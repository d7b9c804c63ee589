using System;
using EC3.Data;

namespace EC3.Calc
{
    // The state and checks of the hollow section truss joint that its pieces name and that stand
    // nowhere else: the chord's and plates' values, the members' moduli, forces and strengths,
    // and the chord face and punching shear rules (EN 1993-1-8, tables 7.10 to 7.14).
    public partial class TubeTrussCalc : BaseCalc
    {
        /// <summary>Converts the resistances worked out in kN·mm into kNm.</summary>
        private const double KnmmToKnm = 0.001;

        /// <summary>A branch the obfuscator added: it never runs.</summary>
        private static readonly bool NeverTrue = false;

        /// <summary>Plastic moduli of the members (mm³).</summary>
        private double[] plasticModuli;
        /// <summary>The chord's modulus of elasticity (kN/mm²).</summary>
        private double chordYoung;
        /// <summary>Whether a horizontal plate reinforces the chord face, and its thickness (mm).</summary>
        private bool hasHorizontalPlate;
        private double horizontalPlateThickness;
        /// <summary>Whether vertical plates reinforce the chord's side walls, and their thickness (mm).</summary>
        private bool hasVerticalPlate;
        private double verticalPlateThickness;
        /// <summary>The partial factors gammaM0 and gammaM5.</summary>
        private double gammaM0;
        private double gammaM5;
        /// <summary>The gaps g, g1 and g2 between the members (mm; negative for an overlap).</summary>
        private double gapG;
        private double gapG1;
        private double gapG2;
        /// <summary>The members' moments (kNm), ultimate strengths and weld throats.</summary>
        private double[] braceMEd;
        private double[] braceMaximum;
        private double[] weldThickness;
        private double chordMaximum;
        private double gammaM1;
        private double gammaM2;

        /// <summary>A circular hollow section (the database's type 36).</summary>
        private static bool IsCircularSection(BraveRex.Data.Section section)
        {
            return section != null && section.Type == 36;
        }

        /// <summary>Whether the member in the slot is a circular hollow section.</summary>
        private bool IsCircular(byte brace)
        {
            return diagDiameters[brace] > 0d;
        }

        /// <summary>The chord's side walls are checked only for a rectangular chord.</summary>
        private bool HasSideWallCheck()
        {
            return !isCircularChord;
        }

        /// <summary>A weld stress or ratio as the note shows it, to three decimals.</summary>
        private static double MathRound(double value)
        {
            return Math.Round(value, 3);
        }

        /// <summary>
        /// Chord face failure under the members' axial forces (table 7.11): T, Y and X joints with
        /// beta up to 0.85 give kn fy0 t0² / ((1 - beta) sin θ) · (2 η / sin θ + 4 √(1 - beta)) /
        /// γM5; K and N gap joints give 8.9 γ^0.5 kn fy0 t0² beta / sin θ / γM5. Returns the number
        /// of members given a resistance.
        /// </summary>
        private byte CountForceChordFaceFailure(TubeTrussData.NodeType node, TubeVariable beta, TubeVariable gamma, TubeVariable[] kn, TubeVariable[] eta, TubeVariable overlap, TubeVariable[] resistance)
        {
            byte count = 0;
            bool simple = node == TubeTrussData.NodeType.NodeT || node == TubeTrussData.NodeType.NodeY || node == TubeTrussData.NodeType.NodeX;
            bool gapJoint = (node == TubeTrussData.NodeType.NodeK || node == TubeTrussData.NodeType.NodeN || node == TubeTrussData.NodeType.NodeKT) && overlap.Value <= Tolerance;
            if (!(simple && beta.Value <= 0.85) && !gapJoint)
                return count;
            for (byte i = 0; i < GetBraceCount(node); i++)
            {
                byte brace = GetBraceSlotForNode(i);
                double sin = Math.Sin(Deg2Rad * diagAngles[brace]);
                double face = kn[brace].Value * chordYieldStrength * chordThickness * chordThickness;
                resistance[brace].Value = simple
                    ? face / ((1d - beta.Value) * sin) * (2d * eta[brace].Value / sin + 4d * Math.Sqrt(1d - beta.Value)) / gammaM5
                    : 8.9 * Math.Sqrt(gamma.Value) * face * beta.Value / sin / gammaM5;
                resistance[brace].Exist = true;
                count++;
            }
            return count;
        }

        /// <summary>
        /// Chord face failure under the members' in-plane moments (table 7.14), T and X joints with
        /// beta up to 0.85: kn fy0 t0² h1 (1 / (2 η) + 2 / √(1 - beta) + η / (1 - beta)) / γM5.
        /// </summary>
        private byte CountMomentChordFaceFailure(TubeTrussData.NodeType node, TubeVariable beta, TubeVariable[] kn, TubeVariable[] eta, TubeVariable[] resistance)
        {
            byte count = 0;
            if ((node != TubeTrussData.NodeType.NodeT && node != TubeTrussData.NodeType.NodeX) || beta.Value > 0.85)
                return count;
            for (byte i = 0; i < GetBraceCount(node); i++)
            {
                byte brace = GetBraceSlotForNode(i);
                resistance[brace].Value = KnmmToKnm * kn[brace].Value * chordYieldStrength * chordThickness * chordThickness * diagHeights[brace]
                    * (1d / (2d * eta[brace].Value) + 2d / Math.Sqrt(1d - beta.Value) + eta[brace].Value / (1d - beta.Value)) / gammaM5;
                resistance[brace].Exist = true;
                count++;
            }
            return count;
        }

        /// <summary>
        /// Punching shear of the chord face (table 7.11), for beta from 0.85 to 1 - 1/γ:
        /// fy0 t0 / (√3 sin θ) · (2 h1 / sin θ + 2 be,p) / γM5 for T, Y and X joints, with b1 + be,p
        /// in place of 2 be,p for K and N gap joints.
        /// </summary>
        private byte CountForcePunchingShearFailure(TubeTrussData.NodeType node, TubeVariable beta, TubeVariable gamma, TubeVariable[] bep, TubeVariable overlap, TubeVariable[] resistance)
        {
            byte count = 0;
            bool simple = node == TubeTrussData.NodeType.NodeT || node == TubeTrussData.NodeType.NodeY || node == TubeTrussData.NodeType.NodeX;
            if (beta.Value < 0.85 || beta.Value > 1d - 1d / gamma.Value || (!simple && overlap.Value > Tolerance))
                return count;
            for (byte i = 0; i < GetBraceCount(node); i++)
            {
                byte brace = GetBraceSlotForNode(i);
                double sin = Math.Sin(Deg2Rad * diagAngles[brace]);
                double width = simple ? 2d * bep[brace].Value : diagWidths[brace] + bep[brace].Value;
                resistance[brace].Value = chordYieldStrength * chordThickness / (Math.Sqrt(3d) * sin) * (2d * diagHeights[brace] / sin + width) / gammaM5;
                resistance[brace].Exist = true;
                count++;
            }
            return count;
        }
    }
}
