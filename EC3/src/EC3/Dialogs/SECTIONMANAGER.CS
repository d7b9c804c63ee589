using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BraveRex;
using BraveRex.Data;

namespace EC3.Dialogs
{
    public class SectionManager : BraveRex.Data.BaseData
    {
        BraveRex.Data.ProfileSelector _selector;

        WeldSectionData _tmpData;

        public WeldSectionData TmpData { get { return _tmpData; } set { _tmpData = value; OnPropertyChanged(EC3.Data.DataStrings.TmpData); } }

        public SectionManager()
        {
            _tmpData = new WeldSectionData();
        }

        public void ShowDialog(ProfileSelector selector)
        {
            _selector = selector;
            SectionDialog sd = new SectionDialog();
            sd.Owner = App.mainWindow;
            sd.ShowDialog(this);
        }

        [System.Xml.Serialization.XmlIgnore]
        public ProfileSelector Selector
        {
            get {
                return _selector;
            }
            set {
                _selector = value;
                OnPropertyChanged(EC3.Data.DataStrings.SectionList);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public EC3.Data.ThicknessList ThicknessList
        {
            get {
                return App.mainProject.Data.General.Thicknesses;
            }
        }

        public BraveRex.Data.Section CreateNewSection(int secType)
        {
            BraveRex.Data.Section newSec = new BraveRex.Data.Section();

            newSec.Type = secType;
            newSec.Database = BraveRex.Data.SectionTypes.SECTION_ARBITRARY_LABEL;
            newSec.Name = _tmpData.Name;
            newSec.Dim1 = 0d;
            newSec.Dim2 = BraveRex.Converters.Units.ValueToMilli(_tmpData.W);
            newSec.H = _tmpData.H;
            newSec.B = _tmpData.W;
            newSec.EA = _tmpData.TW;
            newSec.ES = (secType == 36) ? _tmpData.TW : _tmpData.TF;
            newSec.B_2 = 0d;
            newSec.ES_2 = 0d;
            newSec.RA = _tmpData.A;
            newSec.RS = 0d;
            newSec.GAP = 0d;
            newSec.VY = _tmpData.W / 2;
            newSec.VPY = _tmpData.W / 2;
            newSec.VZ = _tmpData.H / 2;
            newSec.VPZ = _tmpData.H / 2;
            newSec.GAMMA = 0d;
            newSec.P1_L = _tmpData.W;
            newSec.P1_T = _tmpData.TF;
            newSec.P2_L = _tmpData.H - 2 * _tmpData.TF;
            newSec.P2_T = _tmpData.TW;
            newSec.P3_L = _tmpData.W;
            newSec.P3_T = _tmpData.TF;
            newSec.P4_L = 0d;
            newSec.P4_T = 0d;
            newSec.A_1 = 0d;
            newSec.A_2 = 0d;
            newSec.SURF = 0.5614;

            double min1 = newSec.H - newSec.ES * 2;
            double min2 = newSec.H - newSec.ES * 2;
            double min3 = newSec.B - newSec.EA * 2;

            switch (secType)
            {
                case 31:
                case 35:
                case 47:
                    newSec.SX = newSec.H * newSec.B - min2 * min3;
                    newSec.SY = 2 * (newSec.P2_L * newSec.P2_T);
                    newSec.IX = 0d;
                    newSec.IY = (newSec.B * Math.Pow(newSec.H, 3) - min3 * Math.Pow(min2, 3)) / 12;
                    newSec.IZ = (newSec.H * Math.Pow(newSec.B, 3) - min2 * Math.Pow(min3, 3)) / 12;
                    newSec.Dim3 = BraveRex.Converters.Units.ValueToMilli(_tmpData.TF);
                    break;
                case 36:
                    newSec.P2_L = _tmpData.H;
                    newSec.SX = 3.141592653589793 * (Math.Pow(newSec.H / 2, 2) - Math.Pow(min1 / 2, 2));
                    newSec.IY = 3.141592653589793 * (Math.Pow(newSec.H, 4) - Math.Pow(min1, 4)) / 64;
                    newSec.IZ = newSec.IY;
                    newSec.IX = newSec.IY + newSec.IZ;
                    newSec.Dim3 = BraveRex.Converters.Units.ValueToMilli(_tmpData.TW);
                    break;
                default:
                    newSec.Dim3 = BraveRex.Converters.Units.ValueToMilli(_tmpData.A);
                    newSec.SX = 2 * (newSec.P1_L * newSec.P1_T) + newSec.P2_L * newSec.P2_T;
                    newSec.SY = newSec.P2_L * newSec.P2_T;
                    newSec.IX = 0d;
                    newSec.IY = Math.Pow(newSec.P2_L, 3) * (newSec.P2_T / 12) + 2 * (Math.Pow(newSec.P1_T, 3) * (newSec.P1_L / 12) + newSec.P1_L * newSec.P1_T * Math.Pow((newSec.H - newSec.P1_T) / 2, 2));
                    newSec.IZ = 2 * (newSec.P1_T * (Math.Pow(newSec.B, 3) / 12)) + (newSec.H - 2 * newSec.P1_T) * (Math.Pow(newSec.P2_T, 3) / 12);
                    newSec.MSY = 2 * (newSec.P1_T * newSec.P1_L * 0.5 * (newSec.H - newSec.P1_T) + (0.5 * newSec.H - newSec.P1_T) * newSec.P2_T * 0.5 * (0.5 * newSec.H - newSec.P1_T));
                    newSec.MSZ = Math.Pow(newSec.P1_T, 3) * newSec.P1_L * (newSec.P2_L + newSec.P1_T) + Math.Pow(newSec.P2_L, 2) * newSec.P2_T / 4;
                    newSec.IOMEGA = 0d;
                    newSec.IS_THIN = false;
                    break;
            }

            _tmpData.Name = string.Empty;

            return newSec;

        }
    }
}
