using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using BraveRex.Serialize;
using EC3.Data;

namespace EC3.Serialize
{
    public class EC3DeserializationReactor : DeserializationReactor
    {
        public override bool AfterDeserialization(XmlSerializer serializer, BraveRex.Data.CommonData baseData)
        {
            // If the base reactor reports true, it has handled the data, so the upgrades here are
            // skipped.
            if (base.AfterDeserialization(serializer, baseData))
                return true;

            ProjectData data = baseData as ProjectData;
            if (data == null)
                return false;

            if (data.BaseDataVersion.ReadedVersion < 2)
            {
                #region Spessore sogliola
                // Stiffener depth is the clear web height between flanges, and its width is the
                // flange outstand on one side of the web.
                data.Element.BBClipData.Stiffener.SetDimensions(
                    data.Element.BBClipData.BeamMain.Height - 2 * data.Element.BBClipData.BeamMain.FlangeThickness,
                    0.5 * (data.Element.BBClipData.BeamMain.Width - data.Element.BBClipData.BeamMain.WebThickness),
                    data.Element.BBClipData.Plate1.Thickness);
                #endregion
                #region Sezioni
                foreach (BraveRex.Data.Section item in data.General.Sections.Items)
                {
                    int type = item.Type;
                    if (type == -1)
                    {
                        double tf = (double)item.ES;
                        double hc = (double)item.H;
                        // This is the plastic modulus from flange area times lever arm (hc - tf/2)
                        // plus the web term EA*(hc-2tf)²/4.
                        item.MSY = (BraveRex.Data.DataCell)(tf * (double)item.B * (hc - tf / 2) + (double)item.EA * Math.Pow(hc - 2 * tf, 2) / 4);
                    }
                    else if (type == 36)
                    {
                        double D = (double)item.H;
                        double d = (double)item.H - 2 * (double)item.EA;

                        // The constant is pi/4, so this is the annulus area; for example, H=100
                        // and EA=5 give d=90 and A≈1492.2.
                        double A = 0.7853981633974483 * (D * D - d * d);

                        // Sections only get rewritten when the stored area differs from the
                        // recomputed one by more than 0.001, so files with correct values keep
                        // their data.
                        if (Math.Abs(A - (double)item.SX) > 0.001)
                        {
                            item.ES = item.EA;
                            item.SX = (BraveRex.Data.DataCell)A;
                            item.IY = (BraveRex.Data.DataCell)(3.141592653589793 * (D * D * D * D - d * d * d * d) / 64);
                            item.IZ = (BraveRex.Data.DataCell)(3.141592653589793 * (D * D * D * D - d * d * d * d) / 64);
                            // IX is the polar inertia, the sum of the two equal axial inertias of
                            // the circle.
                            item.IX = (BraveRex.Data.DataCell)((double)item.IY + (double)item.IZ);
                        }
                    }
                }
                #endregion
            }

            #region Resistanza Bulloni/Ancoraggi
            // Bolt and anchor lists are always replaced from the application tables, whatever
            // version the file has.
            data.General.DiameterList.Items.Clear();
            data.General.ClassList.Items.Clear();
            data.General.AnchorClassList.Items.Clear();
            data.General.DiameterList.Items = new ObservableCollection<Bolt>(App.BoltsAnchors.Bolts);
            data.General.ClassList.Items = new ObservableCollection<BoltClass>(App.BoltsAnchors.BoltsClass);
            data.General.AnchorClassList.Items = new ObservableCollection<BoltClass>(App.BoltsAnchors.AnchorsClass);
            #endregion
            return false;
        }

        public override bool UnknownElement(XmlSerializer serializer, XmlElementEventArgs e)
        {
            if (base.UnknownElement(serializer, e))
                return true;
            return false;
        }
    }
}
