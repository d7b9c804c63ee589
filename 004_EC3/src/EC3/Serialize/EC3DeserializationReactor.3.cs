using BraveRex;
using BraveRex.Serialize;
using BraveRex.Data;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System;

namespace EC3.Serialize
{
	public class EC3DeserializationReactor : DeserializationReactor
	{
		public override bool AfterDeserialization(XmlSerializer serializer, CommonData baseData)
		{
			if (base.AfterDeserialization(serializer, baseData))
				return true;

			Data.ProjectData data = baseData as Data.ProjectData;
			if (data == null)
				return false;

			// Only files read with a version below 2 get the stiffener and section recalculation;
			// the bolt and class lists below are reloaded for every file.
			if (data._BaseDataVersion._ReadedVersion < 2)
			{
				var clip = data.Element.BBClipData;
				// Stiffener height fits between the main beam flanges and its width is half the
				// outstand beside the web, e.g. H 300, tf 10, B 150, tw 8 gives 280 by 71.
				clip.Stiffener.SetDimensions(clip.BeamMain.Height - 2 * clip.BeamMain.FlangeThickness, 0.5 * (clip.BeamMain.Width - clip.BeamMain.WebThickness), clip.Plate1.Thickness);

				#region Sections Calibration
				foreach (Section section in data.General.Sections.Items)
				{
					switch (section.Type)
					{
						case -1:
							section.MSY = (DataCell)((double)section.ES * (double)section.B * ((double)section.H - (double)section.ES / 2) + (double)section.EA * Math.Pow((double)section.H - 2 * (double)section.ES, 2) / 4);
							break;

						case 36:
							{
								double outer = (double)section.H;
								double inner = (double)section.H - 2 * (double)section.EA;
								double area = Math.PI / 4 * (outer * outer - inner * inner);
								// Properties are rewritten only when the stored area is off by
								// more than 0.001, e.g. H 100 with wall 5 gives area
								// π/4·(100²−90²) ≈ 1492.3.
								if (Math.Abs(area - (double)section.SX) > 0.001)
								{
									section.ES = section.EA;
									section.SX = (DataCell)area;
									double inertia = Math.PI * (outer * outer * outer * outer - inner * inner * inner * inner) / 64;
									section.IY = (DataCell)inertia;
									section.IZ = (DataCell)inertia;
									// IX is the sum of the two equal bending inertias.
									section.IX = (DataCell)((double)section.IY + (double)section.IZ);
								}
							}
							break;
					}
				}
				#endregion
			}

			data.General.DiameterList.Items.Clear();
			data.General.ClassList.Items.Clear();
			data.General.AnchorClassList.Items.Clear();

			// New collections built from the catalogue replace whatever lists the file held.
			data.General.DiameterList.Items = new ObservableCollection<Data.Bolt>(App.BoltsAnchors.Bolts);
			data.General.ClassList.Items = new ObservableCollection<Data.BoltClass>(App.BoltsAnchors.BoltsClass);
			data.General.AnchorClassList.Items = new ObservableCollection<Data.BoltClass>(App.BoltsAnchors.AnchorsClass);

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
