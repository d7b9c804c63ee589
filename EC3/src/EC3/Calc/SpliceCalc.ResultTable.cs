
/*
 * Maps each splice result property, by its SpliceResultData.PropertyInfos key, to a CellDef that
 * says how the cell reads and writes the value and how it is rendered as labelled text. Numeric
 * entries use CellDefHelper.Dou for access and a lambda that shows the label alone while the value
 * is null, and the label with a formatted area or force once it is set. Condition entries use
 * CellDefHelper.Con and CellDefHelper.Font. Entries are grouped by the LBT, RBT, BTL and BTR
 * suffixes as they stand.
 */
using EC3.Data;
using BraveRex.Utils;
using EC3;
using System.Collections.Generic;


namespace EC3.Calc
{
    public partial class SpliceCalc : BaseCalc
    {
        /// <summary>
        /// Read-only alias of the base class's CurrentData under a connection-specific name; it
        /// adds no storage, so it always reflects whatever CurrentData holds at the moment of the
        /// call.
        /// </summary>
        public ConnectionData ConnectionData { get => CurrentData; }
        /// <summary>
        /// Same pattern as ConnectionData: a getter-only view of CurrentResultData, so callers
        /// cannot replace the result object through this name.
        /// </summary>
        public ConnectionResultData ConnectionResultData { get => CurrentResultData; }

        #region New ResultList

        /// <summary>
        /// An instance field, so each SpliceCalc builds its own dictionary when it is constructed.
        /// The collection initializer calls Add for each entry, so a repeated PropertyInfos key
        /// would throw ArgumentException at construction. Each key here is distinct, and lookups by
        /// property name find exactly one CellDef.
        /// </summary>
        protected Dictionary<string, CellDef> DicCellResultCheckBeam = new Dictionary<string, CellDef>()
        {
            
            #region Anv_LBT
            {
                SpliceResultData.PropertyInfos.Anv_LBT,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Dou<SpliceResultData>(var =>var.Anv_LBT,(var, v) => var.Anv_LBT = v),
                    Font = (var, font, charQuantity, highlight) =>
                    {
                        // Anv_LBT is nullable. While it is null, only the "Anv" label is written,
                        // so the row still appears before the value is computed. Otherwise .Value
                        // is unwrapped and formatted as an area with the caller's highlight flag.
                        if (var.Anv_LBT== null)
                            font.AddDefault("Anv");
                        else
                            font.AddAreaSurface("Anv", var.Anv_LBT.Value, highlight: highlight);
                    }
                }
            },

            #endregion

            #region VeffRd_LBT
            {
                SpliceResultData.PropertyInfos.VeffRd_LBT,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Dou<SpliceResultData>(var => var.VeffRd_LBT, (var, v) => var.VeffRd_LBT = v),
                    Font = (var, font, charQuantity, highlight) =>
                    {
                        // Uses AddForce rather than AddAreaSurface, so this value is formatted as
                        // a force. The label is shared with the RBT and BTL entries, so only the
                        // dictionary key tells these rows apart.
                        if (var.VeffRd_LBT == null)
                            font.AddDefault("Shear resistance per bolt rows");
                        else
                            font.AddForce("Shear resistance per bolt rows", var.VeffRd_LBT.Value, highlight: highlight);
                    }
                }
            },

            #endregion

            #region Conclusion
            {
                SpliceResultData.PropertyInfos.ConditionTtear_LBT,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Con<SpliceResultData>(var => var.ConditionTtear_LBT, (var, c) => var.ConditionTtear_LBT = c),
                    Font = CellDefHelper.Font<SpliceResultData>(var => var.ConditionTtear_LBT)
                }
            },
            #endregion

            #region Anv_RBT
            {
                SpliceResultData.PropertyInfos.Anv_RBT,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Dou<SpliceResultData>(var =>var.Anv_RBT,(var, v) => var.Anv_RBT = v),
                    Font = (var, font, charQuantity, highlight) =>
                    {
                        // Mirrors the Anv_LBT entry for the RBT suffix. Only the property read and
                        // written changes; the label and area formatting are identical.
                        if (var.Anv_RBT== null)
                            font.AddDefault("Anv");
                        else
                            font.AddAreaSurface("Anv", var.Anv_RBT.Value, highlight: highlight);
                    }
                }
            },

            #endregion

            #region VeffRd_RBT
            {
                SpliceResultData.PropertyInfos.VeffRd_RBT,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Dou<SpliceResultData>(var => var.VeffRd_RBT, (var, v) => var.VeffRd_RBT = v),
                    Font = (var, font, charQuantity, highlight) =>
                    {
                        // Same null fallback and force formatting as VeffRd_LBT, applied to
                        // VeffRd_RBT. The entry that follows pairs ConditionTtear_RBT with
                        // CellDefHelper.Con and CellDefHelper.Font instead of a hand-written
                        // lambda.
                        if (var.VeffRd_RBT == null)
                            font.AddDefault("Shear resistance per bolt rows");
                        else
                            font.AddForce("Shear resistance per bolt rows", var.VeffRd_RBT.Value, highlight: highlight);
                    }
                }
            },

            #endregion

            #region Conclusion
            {
                SpliceResultData.PropertyInfos.ConditionTtear_RBT,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Con<SpliceResultData>(var => var.ConditionTtear_RBT, (var, c) => var.ConditionTtear_RBT = c),
                    Font = CellDefHelper.Font<SpliceResultData>(var => var.ConditionTtear_RBT)
                }
            },
            #endregion

            #region Ant_LBT
            {
                SpliceResultData.PropertyInfos.Ant_LBT,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Dou<SpliceResultData>(var =>var.Ant_LBT,(var, v) => var.Ant_LBT = v),
                    Font = (var, font, charQuantity, highlight) =>
                    {
                        // "Ant" is written with the same area formatter as "Anv". Only the label
                        // text and the property (Ant_LBT) differ from the Anv entries.
                        if (var.Ant_LBT== null)
                            font.AddDefault("Ant");
                        else
                            font.AddAreaSurface("Ant", var.Ant_LBT.Value, highlight: highlight);
                    }
                }
            },

            #endregion

            #region Ant_BTL
            {
                SpliceResultData.PropertyInfos.Ant_BTL,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Dou<SpliceResultData>(var =>var.Ant_BTL,(var, v) => var.Ant_BTL = v),
                    Font = (var, font, charQuantity, highlight) =>
                    {
                        // Ant_BTL produces the same "Ant" label as Ant_LBT, so two cells can show
                        // identical text and differ only by key and value.
                        if (var.Ant_BTL== null)
                            font.AddDefault("Ant");
                        else
                            font.AddAreaSurface("Ant", var.Ant_BTL.Value, highlight: highlight);
                    }
                }
            },

            #endregion

            #region Anv_BTL
            {
                SpliceResultData.PropertyInfos.Anv_BTL,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Dou<SpliceResultData>(var =>var.Anv_BTL,(var, v) => var.Anv_BTL = v),
                    Font = (var, font, charQuantity, highlight) =>
                    {
                        // The BTL Anv entry follows the same null-to-label-only rule. A null value
                        // never reaches .Value, so no InvalidOperationException is thrown for an
                        // uncomputed result.
                        if (var.Anv_BTL== null)
                            font.AddDefault("Anv");
                        else
                            font.AddAreaSurface("Anv", var.Anv_BTL.Value, highlight: highlight);
                    }
                }
            },

            #endregion

            #region VeffRd_BTL
            {
                SpliceResultData.PropertyInfos.VeffRd_BTL,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Dou<SpliceResultData>(var => var.VeffRd_BTL, (var, v) => var.VeffRd_BTL = v),
                    Font = (var, font, charQuantity, highlight) =>
                    {
                        // VeffRd_BTL is formatted as a force under the shared bolt-row label. The
                        // ConditionTtear_BTL entry after it uses the helper-built Con accessor and
                        // Font renderer, like the LBT and RBT conditions.
                        if (var.VeffRd_BTL == null)
                            font.AddDefault("Shear resistance per bolt rows");
                        else
                            font.AddForce("Shear resistance per bolt rows", var.VeffRd_BTL.Value, highlight: highlight);
                    }
                }
            },

            #endregion

            #region Conclusion
            {
                SpliceResultData.PropertyInfos.ConditionTtear_BTL,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Con<SpliceResultData>(var => var.ConditionTtear_BTL, (var, c) => var.ConditionTtear_BTL = c),
                    Font = CellDefHelper.Font<SpliceResultData>(var => var.ConditionTtear_BTL)
                }
            },
            #endregion

            #region Ant_BTR
            {
                SpliceResultData.PropertyInfos.Ant_BTR,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Dou<SpliceResultData>(var =>var.Ant_BTR,(var, v) => var.Ant_BTR = v),
                    Font = (var, font, charQuantity, highlight) =>
                    {
                        // Ant_BTR repeats the Ant area pattern for the BTR suffix. Its getter and
                        // setter lambdas act only on Ant_BTR.
                        if (var.Ant_BTR== null)
                            font.AddDefault("Ant");
                        else
                            font.AddAreaSurface("Ant", var.Ant_BTR.Value, highlight: highlight);
                    }
                }
            },

            #endregion

            #region Anv_BTR
            {
                SpliceResultData.PropertyInfos.Anv_BTR,
                new CellDef()
                {
                    GetSetVal = CellDefHelper.Dou<SpliceResultData>(var =>var.Anv_BTR,(var, v) => var.Anv_BTR = v),
                    Font = (var, font, charQuantity, highlight) =>
                    {
                        // Anv_BTR is the final entry in the initializer. Like the other area rows,
                        // it shows just "Anv" until a value is assigned, then the formatted area.
                        if (var.Anv_BTR== null)
                            font.AddDefault("Anv");
                        else
                            font.AddAreaSurface("Anv", var.Anv_BTR.Value, highlight: highlight);
                    }
                }
            },

            #endregion
        };
        #endregion

    }
}
