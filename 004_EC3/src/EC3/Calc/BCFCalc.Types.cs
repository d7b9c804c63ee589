using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class BCFCalc
    {
        internal partial class BFGCFDKEGDGGEMHJBGONDPHPHAPHBBLMKJDF
        {
            public double Auto;
            public double EndRow;
            public double EndRowAdjacentToStiffener;
            public double InnerRow;
            public double Limited;
            public EC3.Calc.BCFCalc.BFGCFDKEGDGGEMHJBGONDPHPHAPHBBLMKJDF None;
            public double RowAdjacentToStiffener;
        }

        internal partial class BoltPitch
        {
            public double Distance;
        }

        internal partial class CalcData
        {
            public double BendingArm;
            public double BendingFactor;
            public System.Collections.Generic.List<double> BoltPitches;
            public double ColumnFlangeWidth;
            public double ColumnWebThickness;
            public double ConnectionHeight;
            public double FlangeThickness;
            public double Height;
            public double LowerDistance;
            public double LowerEdge;
            public double LowerFlangeThickness;
            public double LowerStiffenerSize;
            public double LowerStiffenerThickness;
            public double LowerStiffenerWeld;
            public double Modulus;
            public double Moment;
            public double PlateWeld;
            public double PlateWidth;
            public double SectionRadius;
            public double SectionWidth;
            public double ShearArm;
            public double ShearFactor;
            public double UpperDistance;
            public double UpperEdge;
            public double UpperFlangeThickness;
            public double UpperStiffenerThickness;
            public double UpperStiffenerWeld;
            public double WebThickness;
            public double WebWeld;
        }

        internal partial struct FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC
        {
            public int ANBHAFCFDGNPMABBFEEIEPCLJFFIEKOKCDLM;
            public EC3.Calc.BCFCalc.BFGCFDKEGDGGEMHJBGONDPHPHAPHBBLMKJDF DANANGOIMJEFCNDCHDCFEPEIPAHMEPAKMEDO;
            public int DCOOIBHAOFDKAOCDDLOCOHOEALPGAKFBMNOJ;
            public double FBHDCAFDCCGHECPKDECJCNBICBGMNLEGDGOP;
            public double GJEGIDDCJGCJAOKLCCEKBOGHECDIJGBHLABD;
            public double GPHGIBEKGIIPHIJANPIPHIFECFCCFIGJCNLA;
            public bool HBFBCMDCNHGBNPEDEMNNHNINCDCGDBFHMLPE;
            public double JENEIAIACJFMINMPGFANOFCEFPCGNNDFJPGG;
            public double JIIPCKIJIGLGAMGLALIHOIHPPKMMAJLMLNGA;
            public double LELDEAJEAPOOIMIPAEMNDFGMDBIFHDLEOJNH;
            public bool PBEPLFCIFNAEJJNKKJJDCLKBDLDPEOGONENN;
            public double PLDCFDONEKDBPADKNGBBAICCDOJCPGPLCKFC;
            public bool DACCFDNDELLCCCDNIGHPCFEHFOBGIIINCJHO;
        }

        internal partial class GBHEEGGNFKNDIKCEINAEPELJJDOMFFHNJDFI
        {
        }

        internal partial struct IFAFEMJMNHPPNKPNDALDKOMNODMNKLGIJOMF
        {
            public double AFOPBMKGPGGBMHJEMOGNLINEIAPHHBNHDPHP;
            public double CHCFHFIILKHGCOFKNIHANCPFKMKIEDEFPPHF;
            public double DCCKGMGCPLBOJPPJMNGFDAGLCLOJNFPMLIIF;
            public double ECKDCFEEIDFJLPLNGLGLFFCJAADKBHKLJJBA;
            public double HFKMIBGFDIOANCLNBKLJFMEGGDLLKGBPHGAF;
            public double KFFJJCJCJNJMANGKLONCMFLGFJBEJIIFCDOO;
            public double NDKEPPNENKNJEBBIJKBFHGGOCKONLJBKCFFA;
            public double OLGNAIMDAIDPLCMJGMFBPNPKCGGPAPLNIAEL;
        }

        internal partial class JIMOIPBKPJLHDLMGOCCIJGKHKIEPJFAPJKAB
        {
            public double EIBJGIIBNLGJKFOKCJHECGHAGPNLJANKPFOC;
            public double FOEKCEOIMGNDNJBOLFKABDBGPBDJGEELHIDG;
            public double GDCOABEHOIIDHJEKAOCEDAKCPNPDPEIBCMOB;
            public double HAMAPMEJNJKOHAIEKPNACEKNDGDCLKEFIMKE;
            public double IKLHBNNGIMEEJGPFGGHNPDJILJIIMHAIGMGK;
            public double PEDPPKFHKNNDGLMHPBBIJGKDBJMDHEDLDKFD;
            public double BMHOHODLFJOGMALGCBHNPMPFNKHJEEOEEPPE;
            public double BOCMJMEKOCLPBNOJEMMLGGMMDOKADOLGGJFC;
            public System.Collections.Generic.List<EC3.Data.GroupCapacityRow> DIKJOBEBAKGPGBADMDOKCMMCGNMHNNIDKKBB;
            public double DKHHHFDONHLOGFLFGNHCACHBACOAPLPMKLOA;
            public double FBHDBLLPHEGGHBOEBLHABHJAOGOLGAKEKGFJ;
            public double HHICFNJGEINOKNNDIALHGOCODDLBGFKMKKKH;
            public double ICDPMEGBJNDIIALEMCGAOGHNPPCHNFIOGJOI;
            public System.Collections.Generic.List<EC3.Data.GroupCapacityRow> IDIPMECHKCPKOANLIPIAHFPCKONBMLJKGJOK;
            public System.Collections.Generic.List<EC3.Data.GroupCapacityRow> JPNCKOGPGIBIACFNOHJMEIFGEGFNALEEFMLF;
            public double LKKPLJPDDBNAFBJKHOPGMOOMMJEPNDAPFKNJ;
            public double OAKBGNICCJPGLJMBGNJNLPBBEPAHKGLBPAFG;
            public double ODHNAECIDHEONCJKJOIIMGAPPDHGFGLPKFFL;
            public double PNMLDIIAGMPEABPHDDKHFGJONNOJFMKAKPDK;
        }

        internal partial class JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP
        {
            public double BHKILIACDMOJIJBMJKOGFLDKBOLIOKLGOGCF;
            public double BMNBFCKIGICHAMJJJABPJNPALIOPGFJEILAC;
            public double FBCIEAPHKEGNKCHNAGDEOIKONKKFENGMOFNI;
            public double LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE;
            public double OADNBCHCLAFNALPACLMNEHEKFCBBOBFDNEOG;
            public double OEABCJMIOPGOJLBMBHMJMONIAGOFNBKEJFLD;
        }

        internal partial class KHCLJBLEJJDECPGGHHKBNLABANNEOCIACCJE
        {
            public double LKKPLJPDDBNAFBJKHOPGMOOMMJEPNDAPFKNJ;
        }

        internal partial class KNMOAGNKKMBFKECJELLMMMMMOAEBFPIEIHMP
        {
            public EC3.Calc.BCFCalc.FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC DIEECFAOGDNELJNPLMHBIFAEBANNCBFFGCBL;
            public FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC;
            public EC3.Calc.BCFCalc.IFAFEMJMNHPPNKPNDALDKOMNODMNKLGIJOMF IFAFEMJMNHPPNKPNDALDKOMNODMNKLGIJOMF;
            public EC3.Calc.BCFCalc.JIMOIPBKPJLHDLMGOCCIJGKHKIEPJFAPJKAB JIMOIPBKPJLHDLMGOCCIJGKHKIEPJFAPJKAB;
            public KHCLJBLEJJDECPGGHHKBNLABANNEOCIACCJE KHCLJBLEJJDECPGGHHKBNLABANNEOCIACCJE;
            public EC3.Calc.BCFCalc.IFAFEMJMNHPPNKPNDALDKOMNODMNKLGIJOMF LFHKBKMJHBNKLAIFBELEPMJEIALOLCKLDHOB;
        }

        internal partial class LJFGLHOLEEMCBPENPDPOKFNOMJBAMAECLDNL
        {
            public double BGLGFOIMHHFHHKMCLIBKGBJDMOCAEKKCMMDD;
            public double BPDLPAAGBELIHJNNKJGHJLHNNPJELFDPFHFL;
            public double IKJDOAIJLHBBPJJOGKLFIKCPIBEAKKPAHFOA;
            public double JENEIAIACJFMINMPGFANOFCEFPCGNNDFJPGG;
            public double KGHLCGAIIHFFPDNMLFIKHPOMDKMMKINHGPJF;
            public bool PBEPLFCIFNAEJJNKKJJDCLKBDLDPEOGONENN;
        }

        internal partial class ResistanceSet
        {
            public double Rd1;
            public double Rd2;
            public double Rd3;
            public double Rd4;
            public double Rd5;
            public double Rd6;
        }

        internal partial class SpacingRow
        {
            public double Position;
            public double SpacingAbove;
            public double SpacingBelow;
        }

        internal partial class StiffenerCheck
        {
            public double LowerEd;
            public double LowerRatio;
            public double LowerRd;
            public double LowerRd1;
            public double LowerRd2;
            public double LowerRd3;
            public double UpperEd;
            public double UpperRatio;
            public double UpperRd;
            public double UpperRd1;
            public double UpperRd2;
            public double UpperRd3;
        }
    }
}
