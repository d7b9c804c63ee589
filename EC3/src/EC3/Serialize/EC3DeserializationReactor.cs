/*
 * Finishes loading a project after XML deserialization, unless the base reactor already handled
 * it. For data read with a version below 2, it sizes the clip stiffener from the main beam and
 * recomputes properties of type -1 and type 36 sections. On every load it then replaces the bolt
 * diameter, bolt class and anchor class lists with copies of the App.BoltsAnchors catalogs.
 */
using BraveRex.Serialize;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Serialize
{
    using System;
    using System.Xml.Serialization;

    public class EC3DeserializationReactor : BraveRex.Serialize.DeserializationReactor
    {
        public override bool AfterDeserialization(XmlSerializer serializer, CommonData baseData)
        {
            // When the base reactor returns true, this method returns true at once, so no upgrade
            // or list refresh runs.
            if (base.AfterDeserialization(serializer, baseData))
                return true;

            // Data that is not ProjectData is left unchanged, and the method returns false.
            ProjectData ec3BaseData = baseData as ProjectData;
            if (ec3BaseData != null)
            {
                if (ec3BaseData._BaseDataVersion._ReadedVersion < 2)
                {
                    // Height is the beam height minus both flanges, and width is half of the
                    // flange width minus the web; for example H 300 and flange 10 give 280, and
                    // width 150 with web 7 gives 71.5.
                    ec3BaseData.Element.BBClipData.Stiffener.SetDimensions(
                        ec3BaseData.Element.BBClipData.BeamMain.Height - 2 * ec3BaseData.Element.BBClipData.BeamMain.FlangeThickness,
                        0.5 * (ec3BaseData.Element.BBClipData.BeamMain.Width - ec3BaseData.Element.BBClipData.BeamMain.WebThickness),
                        ec3BaseData.Element.BBClipData.Plate1.Thickness);

                    double outerDiameter;
                    double innerDiameter;
                    double area;

                    foreach (Section s in ec3BaseData.General.Sections.Items)
                    {
                        if (s.Type == -1)
                        {
                            // For type -1 sections, MSY is recomputed as ES·B·(H−ES) +
                            // EA·(H−2·ES)²/4.
                            s.MSY = (DataCell)((double)s.ES * (double)s.B * ((double)s.H - (double)s.ES)
                                + (double)s.EA * Math.Pow((double)s.H - 2 * (double)s.ES, 2) / 4);
                        }
                        else if (s.Type == 36)
                        {
                            outerDiameter = (double)s.H;
                            // The inner diameter is H minus twice the wall EA; for example H 100
                            // and EA 5 give 90.
                            innerDiameter = (double)s.H - 2 * (double)s.EA;

                            // This is the annulus area; with 100 and 90 it is 0.25·π·1900 ≈
                            // 1492.3.
                            area = 0.25 * Math.PI * (outerDiameter * outerDiameter - innerDiameter * innerDiameter);

                            // Sections whose stored SX is within 0.001 of the computed area are
                            // left untouched.
                            if (Math.Abs(area - (double)s.SX) > 0.001)
                            {
                                // Si effectivement elle avait été modifiée
                                s.ES = s.EA;
                                s.SX = (DataCell)(area);

                                // For a circle, IY and IZ share the value π(D⁴−d⁴)/64.
                                s.IY = (DataCell)(Math.PI * (outerDiameter * outerDiameter * outerDiameter * outerDiameter - innerDiameter * innerDiameter * innerDiameter * innerDiameter) / 64);
                                s.IZ = (DataCell)(Math.PI * (outerDiameter * outerDiameter * outerDiameter * outerDiameter - innerDiameter * innerDiameter * innerDiameter * innerDiameter) / 64);

                                // IX is taken as the sum IY + IZ.
                                s.IX = (DataCell)((double)s.IY + (double)s.IZ);
                            }
                        }
                    }
                }

                // This runs for every version, so saved list entries are always discarded in
                // favour of the catalogs.
                ec3BaseData.General.DiameterList.Items.Clear();
                ec3BaseData.General.ClassList.Items.Clear();
                ec3BaseData.General.AnchorClassList.Items.Clear();

                ec3BaseData.General.DiameterList.Items = new System.Collections.ObjectModel.ObservableCollection<Bolt>(App.BoltsAnchors.Bolts);
                ec3BaseData.General.ClassList.Items = new System.Collections.ObjectModel.ObservableCollection<BoltClass>(App.BoltsAnchors.BoltsClass);
                ec3BaseData.General.AnchorClassList.Items = new System.Collections.ObjectModel.ObservableCollection<BoltClass>(App.BoltsAnchors.AnchorsClass);
            }
            return false;
        }

        /// <summary>
        /// Only the base result is used; this class adds no handling of its own.
        /// </summary>
        public override bool UnknownElement(XmlSerializer serializer, XmlElementEventArgs e)
        {
            if (base.UnknownElement(serializer, e))
                return true;
            return false;
        }

    }
}
