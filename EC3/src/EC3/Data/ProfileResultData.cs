/*
 * Holds a section's dimensions, properties and material strength as rounded ResultDouble values,
 * together with the section and material names. The parameterless constructor leaves every value
 * at zero and both names empty. The second constructor starts from the same defaults, then fills
 * them from a Section and a Material, converting each quantity to its reporting unit and rounding
 * it to two decimals. The properties are plain get/set wrappers over the private fields, so
 * callers can overwrite any value afterwards.
 */
using BraveRex.Data;
using System;
using EC3.Reports;

namespace EC3.Data
{
    public class ProfileResultData
    {
        #region pola prywatne

        private string _SectionName;

        private string _MaterialName;

        private ResultDouble _Wb1;

        private ResultDouble _Db1;

        private ResultDouble _Twb1;

        private ResultDouble _Tfb1;

        private ResultDouble _Ab;

        private ResultDouble _Lby;

        private ResultDouble _Fyb;

        private ResultDouble _WplyMin;

        private ResultDouble _WyMin;

        private ResultDouble _Hb1;
        #endregion

        #region inicjalizacja danych

        /// <summary>
        /// Every numeric value starts at zero and both names at the empty string, so no field is
        /// left null.
        /// </summary>
        public ProfileResultData()
        {
            this.SectionName = string.Empty;
            this.MaterialName = string.Empty;
            this.Wb1 = (ResultDouble)0;
            this.Db1 = (ResultDouble)0;
            this.Twb1 = (ResultDouble)0;
            this.Tfb1 = (ResultDouble)0;
            this.Ab = (ResultDouble)0;
            this.Lby = (ResultDouble)0;
            this.Fyb = (ResultDouble)0;
            this.WplyMin = (ResultDouble)0;
            this.WyMin = (ResultDouble)0;
            this.Hb1 = (ResultDouble)0;
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            ReflectiveProtectionAgainstNull.ExchangeNullPropertiesToDefaultResultDouble(this);
        }

        /// <summary>
        /// forcesApply chooses which pair of section moduli is read and defaults to Web.
        /// </summary>
        public ProfileResultData(Section profile, Material profileMaterial, ForcesApply forcesApply = ForcesApply.Web)
        {
            this.SectionName = string.Empty;
            this.MaterialName = string.Empty;
            this.Hb1 = (ResultDouble)0.0;
            this.Db1 = (ResultDouble)0.0;
            this.Wb1 = (ResultDouble)0.0;
            this.Twb1 = (ResultDouble)0.0;
            this.Tfb1 = (ResultDouble)0.0;
            this.Lby = (ResultDouble)0.0;
            this.Fyb = (ResultDouble)0.0;
            this.Ab = (ResultDouble)0.0;
            this.WyMin = (ResultDouble)0.0;
            this.WplyMin = (ResultDouble)0.0;
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            // If either argument is null, the instance keeps the zero and empty defaults set above
            // instead of throwing.
            if (profile != null && profileMaterial != null)
            {
                this.SectionName = profile.FullName;
                // Lengths are converted to millimetres and rounded to two decimals, so a converted
                // value of 8.4567 is stored as 8.46.
                this.Twb1 = (ResultDouble)Math.Round(BraveRex.Converters.Units.ValueToMilli((double)profile.EA), 2);
                this.Tfb1 = (ResultDouble)Math.Round(BraveRex.Converters.Units.ValueToMilli((double)profile.ES), 2);
                this.Hb1 = (ResultDouble)Math.Round(BraveRex.Converters.Units.ValueToMilli((double)profile.H), 2);
                this.Wb1 = (ResultDouble)Math.Round(BraveRex.Converters.Units.ValueToMilli((double)profile.B), 2);
                // Db1 is filled from the same height H as Hb1, so the two always hold equal values
                // here.
                this.Db1 = (ResultDouble)Math.Round(BraveRex.Converters.Units.ValueToMilli((double)profile.H), 2);
                // Area is converted to square centimetres, matching the unit given on Ab, before
                // rounding.
                this.Ab = (ResultDouble)Math.Round(BraveRex.Converters.Units.ValueToSquareCenti((double)profile.SX), 2);
                this.Lby = (ResultDouble)Math.Round(BraveRex.Converters.Units.ValueToTetraCenti((double)profile.IY), 2);
                this.MaterialName = profileMaterial.Name;
                // The strength is asked of the material for this particular section, so the same
                // material can give different values for different sections.
                this.Fyb = (ResultDouble)Math.Round(BraveRex.Converters.Units.ValueToMega(profileMaterial.GetResistance(profile)), 2);
                // When forcesApply is Web, this modulus comes from Wym and the one below from MSY.
                // Any other value takes Wzm and MSZ instead, both converted to cubic centimetres.
                this.WyMin = (ResultDouble)Math.Round(BraveRex.Converters.Units.ValueToCubicCenti((double)((forcesApply == ForcesApply.Web) ? profile.Wym : profile.Wzm)), 2);
                this.WplyMin = (ResultDouble)Math.Round(BraveRex.Converters.Units.ValueToCubicCenti((double)((forcesApply == ForcesApply.Web) ? profile.MSY : profile.MSZ)), 2);
            }
        }
        #endregion

        #region propertisy


        public string SectionName
        {
            get { return _SectionName; }
            set { _SectionName = value; }
        }


        public string MaterialName
        {
            get { return _MaterialName; }
            set { _MaterialName = value; }
        }

        /// <summary>
        /// Set by the constructor from MSY or MSZ depending on forcesApply, in cubic centimetres.
        /// </summary>
        public ResultDouble WplyMin
        {
            get { return _WplyMin; }
            set { _WplyMin = value; }
        }

        /// <summary>
        /// Set by the constructor from Wym or Wzm depending on forcesApply, in cubic centimetres.
        /// </summary>
        public ResultDouble WyMin
        {
            get { return _WyMin; }
            set { _WyMin = value; }
        }

        /// <summary>
        /// Wysokość przekroju [mm]
        /// </summary>
        public ResultDouble Hb1
        {
            get { return _Hb1; }
            set { _Hb1 = value; }
        }
        /// <summary>
        /// Filled from the section's H, like Hb1, in millimetres.
        /// </summary>
        public ResultDouble Db1
        {
            get { return _Db1; }
            set { _Db1 = value; }
        }
        /// <summary>
        /// Filled from the section's B, in millimetres.
        /// </summary>
        public ResultDouble Wb1
        {
            get { return _Wb1; }
            set { _Wb1 = value; }
        }
        /// <summary>
        /// Filled from the section's EA, in millimetres.
        /// </summary>
        public ResultDouble Twb1
        {
            get { return _Twb1; }
            set { _Twb1 = value; }
        }
        /// <summary>
        /// Filled from the section's ES, in millimetres.
        /// </summary>
        public ResultDouble Tfb1
        {
            get { return _Tfb1; }
            set { _Tfb1 = value; }
        }
        /// <summary>
        /// Powierzchnia przekroju [cm2]
        /// </summary>
        public ResultDouble Ab
        {
            get { return _Ab; }
            set { _Ab = value; }
        }
        /// <summary>
        /// Filled from the section's IY through the ValueToTetraCenti conversion, rounded to two
        /// decimals.
        /// </summary>
        public ResultDouble Lby
        {
            get { return _Lby; }
            set { _Lby = value; }
        }
        /// <summary>
        /// Granica plastyczności [MPa]
        /// </summary>
        public ResultDouble Fyb
        {
            get { return _Fyb; }
            set { _Fyb = value; }
        }
        #endregion
    }
}
