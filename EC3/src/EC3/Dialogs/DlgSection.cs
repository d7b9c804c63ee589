/*
 * Turns a Section's dimensions and cross-section properties into a bindable list of rows, each
 * pairing a localized symbol and description with a Section value and a unit label. Both
 * constructors fill the list in the same fixed order; the overload taking isWelded leaves out the
 * four dimension rows when that flag is true. Being an ObservableCollection, the list notifies any
 * bound view as rows are added. DlgSection is a separate name and index pair whose ToString
 * returns the name.
 */
using System;
using System.Collections.ObjectModel;
using BraveRex.Data;

namespace EC3.Dialogs
{
    /// <summary>
    /// Rows keep insertion order, so the order of the Add calls below is the order a bound view
    /// shows.
    /// </summary>
    public class SectionDataCollection : ObservableCollection<SectionData>
    {
        /// <summary>
        /// Yields 15 rows: four dimensions in mm, total and shear area in cm2, three second moments
        /// in cm4 and six section moduli in cm3.
        /// </summary>
        public SectionDataCollection(Section section)
        {
            // Returns before any row is added when the obfuscator's check 1128 answers true, so the
            // collection stays empty; callers must handle a list with no rows.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1128))
                return;

            // The collection is freshly constructed, so this removes nothing; every row comes from
            // the Add calls that follow.
            Clear();

            // Values pass through unchanged and the unit argument is only a label, so each Section
            // field is shown as stored, tagged mm, cm2, cm3 or cm4 here.
            Add(new SectionData(Properties.Resources.SectionDialog_H, Properties.Resources.SectionDialog_ProfileHeight, section.H, Properties.Resources.All_mm));
            Add(new SectionData(Properties.Resources.SectionDialog_W, Properties.Resources.SectionDialog_ProfileWidth, section.B, Properties.Resources.All_mm));
            // Several rows read fields whose names differ from their symbols: ES for flange
            // thickness, EA for web thickness, SX for total area, IX for torsion and MSY and MSZ
            // for the plastic moduli.
            Add(new SectionData(Properties.Resources.SectionDialog_tf, Properties.Resources.SectionDialog_FlangeTthickness, section.ES, Properties.Resources.All_mm));
            Add(new SectionData(Properties.Resources.SectionDialog_tw, Properties.Resources.SectionDialog_WebTthickness, section.EA, Properties.Resources.All_mm));

            Add(new SectionData(Properties.Resources.SectionDialog_A1, Properties.Resources.SectionDialog_TotalArea, section.SX, Properties.Resources.All_cm2));
            
            Add(new SectionData(Properties.Resources.SectionDialog_Avy, Properties.Resources.SectionDialog_ShearAreaYY, section.Avy, Properties.Resources.All_cm2));
            Add(new SectionData(Properties.Resources.SectionDialog_Iy, Properties.Resources.SectionDialog_MomentOfIinertiaYY, section.IY, Properties.Resources.All_cm4));
            Add(new SectionData(Properties.Resources.SectionDialog_Iz, Properties.Resources.SectionDialog_MomentOfIinertiaZZ, section.IZ, Properties.Resources.All_cm4));
            Add(new SectionData(Properties.Resources.SectionDialog_It, Properties.Resources.SectionDialog_MomentOfIinertiaOnTorsion, section.IX, Properties.Resources.All_cm4));
            Add(new SectionData(Properties.Resources.SectionDialog_Wyp, Properties.Resources.SectionDialog_MaximumYY, section.Wyp, Properties.Resources.All_cm3));
            Add(new SectionData(Properties.Resources.SectionDialog_Wyn, Properties.Resources.SectionDialog_MinimumYY, section.Wym, Properties.Resources.All_cm3));
            Add(new SectionData(Properties.Resources.SectionDialog_Wzp, Properties.Resources.SectionDialog_MaximumZZ, section.Wzp, Properties.Resources.All_cm3));
            Add(new SectionData(Properties.Resources.SectionDialog_Wzn, Properties.Resources.SectionDialog_MinimumZZ, section.Wzm, Properties.Resources.All_cm3));
            Add(new SectionData(Properties.Resources.SectionDialog_Wply, Properties.Resources.SectionDialog_PlasticYY, section.MSY, Properties.Resources.All_cm3));
            Add(new SectionData(Properties.Resources.SectionDialog_Wplz, Properties.Resources.SectionDialog_PlasticZZ, section.MSZ, Properties.Resources.All_cm3));
        }


        /// <summary>
        /// With isWelded false this gives the same 15 rows in the same order as the single-argument
        /// constructor; with true it gives 11, starting at total area.
        /// </summary>
        public SectionDataCollection(Section section, bool isWelded)
        {
            // This overload asks check 1132 rather than 1128, so the two constructors can answer
            // independently.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1132))
                return;

            Clear();

            // Only the height, width, flange and web thickness rows depend on the flag; every row
            // after this block is added either way.
            if ( ! isWelded)
            {
                Add(new SectionData(Properties.Resources.SectionDialog_H, Properties.Resources.SectionDialog_ProfileHeight, section.H, Properties.Resources.All_mm));
                Add(new SectionData(Properties.Resources.SectionDialog_W, Properties.Resources.SectionDialog_ProfileWidth, section.B, Properties.Resources.All_mm));
                Add(new SectionData(Properties.Resources.SectionDialog_tf, Properties.Resources.SectionDialog_FlangeTthickness, section.ES, Properties.Resources.All_mm));
                Add(new SectionData(Properties.Resources.SectionDialog_tw, Properties.Resources.SectionDialog_WebTthickness, section.EA, Properties.Resources.All_mm));
            }

            // These rows repeat the first constructor's property rows one for one, so a row added
            // or reordered there needs the same change here to keep both lists alike.
            Add(new SectionData(Properties.Resources.SectionDialog_A1, Properties.Resources.SectionDialog_TotalArea, section.SX, Properties.Resources.All_cm2));
            Add(new SectionData(Properties.Resources.SectionDialog_Avy, Properties.Resources.SectionDialog_ShearAreaYY, section.Avy, Properties.Resources.All_cm2));
            Add(new SectionData(Properties.Resources.SectionDialog_Iy, Properties.Resources.SectionDialog_MomentOfIinertiaYY, section.IY, Properties.Resources.All_cm4));
            Add(new SectionData(Properties.Resources.SectionDialog_Iz, Properties.Resources.SectionDialog_MomentOfIinertiaZZ, section.IZ, Properties.Resources.All_cm4));
            Add(new SectionData(Properties.Resources.SectionDialog_It, Properties.Resources.SectionDialog_MomentOfIinertiaOnTorsion, section.IX, Properties.Resources.All_cm4));
            Add(new SectionData(Properties.Resources.SectionDialog_Wyp, Properties.Resources.SectionDialog_MaximumYY, section.Wyp, Properties.Resources.All_cm3));
            Add(new SectionData(Properties.Resources.SectionDialog_Wyn, Properties.Resources.SectionDialog_MinimumYY, section.Wym, Properties.Resources.All_cm3));
            Add(new SectionData(Properties.Resources.SectionDialog_Wzp, Properties.Resources.SectionDialog_MaximumZZ, section.Wzp, Properties.Resources.All_cm3));
            Add(new SectionData(Properties.Resources.SectionDialog_Wzn, Properties.Resources.SectionDialog_MinimumZZ, section.Wzm, Properties.Resources.All_cm3));
            Add(new SectionData(Properties.Resources.SectionDialog_Wply, Properties.Resources.SectionDialog_PlasticYY, section.MSY, Properties.Resources.All_cm3));
            Add(new SectionData(Properties.Resources.SectionDialog_Wplz, Properties.Resources.SectionDialog_PlasticZZ, section.MSZ, Properties.Resources.All_cm3));
        }
    }

    /// <summary>
    /// ToString returning FullName lets list controls that display items through ToString show the
    /// name.
    /// </summary>
    public class DlgSection : BaseData
    {
        public DlgSection()
        {
        }

        /// <summary>
        /// Stores both arguments as given, with no null or range check.
        /// </summary>
        public DlgSection(string fullName, int index)
        {
            this.FullName = fullName;
            this.Index = index;
        }

        /// <summary>
        /// Returns null when FullName was never set, as after the parameterless constructor.
        /// </summary>
        public override string ToString()
        {
            return FullName;
        }

        public string FullName { get; set; }
        public int Index { get; set; }
    }
}
