using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using BraveRex.Data;
using BraveRex.Serialize;
using EC3.Data;

namespace EC3.Serialize
{
    public class EC3DeserializationReactor : DeserializationReactor
    {
        public override bool AfterDeserialization(XmlSerializer serializer, BraveRex.Data.CommonData baseData)
        {
            // When the base reactor returns true, this project-specific upgrade is skipped.
            if (base.AfterDeserialization(serializer, baseData)) return true;

            ProjectData data = baseData as ProjectData;
            if (data == null) return false;

            // Only files read with a version below 2 are recalculated; the catalogue reload below
            // runs for every version.
            if (data._BaseDataVersion._ReadedVersion < 2)
            {
                //Updates dimensions for Stiffeners
                double heightI = data.Element.BBClipData.BeamMain.Height - (2 * data.Element.BBClipData.BeamMain.FlangeThickness);
                // Each stiffener covers one side of the web: for example, width 200 and web 10
                // give 95.
                double widthI = 0.5 * (data.Element.BBClipData.BeamMain.Width - data.Element.BBClipData.BeamMain.WebThickness);
                (data.Element.BBClipData.Stiffener as PlateData).SetDimensions(heightI, widthI, data.Element.BBClipData.Plate1.Thickness);

                foreach (Section section in data.General.Sections.Items)
                {
                    int type = section.Type;

                    if (type == -1)
                    {
                        section.MSY = (DataCell)((double)section.ES * (double)section.B * ((double)section.H - (double)section.ES / 2) + (double)section.EA * Math.Pow((double)section.H - 2 * (double)section.ES, 2) / 4);
                    }
                    else if (type == 36)
                    {
                        double d = (double)section.H;
                        // Inner diameter is the outer diameter less two wall thicknesses, so 100
                        // with wall 5 gives 90.
                        double e = (double)section.H - 2 * (double)section.EA;
                        double area = Math.PI / 4 * (d * d - e * e);

                        // Sections whose stored area already agrees within 0.001 are left
                        // untouched.
                        if (Math.Abs(area - (double)section.SX) > 0.001)
                        {
                            section.ES = section.EA;
                            section.SX = (DataCell)area;
                            section.IY = (DataCell)(Math.PI * (d * d * d * d - e * e * e * e) / 64);
                            section.IZ = (DataCell)(Math.PI * (d * d * d * d - e * e * e * e) / 64);
                            // For a circular section the torsion constant is the sum of the two
                            // equal bending inertias.
                            section.IX = (DataCell)((double)section.IY + (double)section.IZ);
                        }
                    }
                }
            }

            ((Collection<Bolt>)data.General.DiameterList.Items).Clear();
            ((Collection<BoltClass>)data.General.ClassList.Items).Clear();
            ((Collection<BoltClass>)data.General.AnchorClassList.Items).Clear();

            // Catalogues stored in the file are replaced by copies of the application's current
            // lists.
            data.General.DiameterList.Items = new ObservableCollection<Bolt>(App.BoltsAnchors.Bolts);
            data.General.ClassList.Items = new ObservableCollection<BoltClass>(App.BoltsAnchors.BoltsClass);
            data.General.AnchorClassList.Items = new ObservableCollection<BoltClass>(App.BoltsAnchors.AnchorsClass);

            return false;
        }

        public override bool UnknownElement(XmlSerializer serializer, XmlElementEventArgs e)
        {
            if (base.UnknownElement(serializer, e)) return true;

            return false;
        }
    }
}
