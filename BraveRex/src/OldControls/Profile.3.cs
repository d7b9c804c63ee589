using System.Windows;
using System.Windows.Media;

namespace BraveRex.OldControls
{
public partial class Profile : IDraw
{ 
	public int IDType { 
		get{
			return CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN;
		}
		set{ 
			CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN = value;
			int id = CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN;
			// Ids map to shape families by exact lists and ranges, checked top to bottom; the
			// first match wins and the remaining checks are skipped. Any id not listed, including
			// 5, 7, 17, 18 and 34, falls through to H_Shape.
			if(id == -1 || (id >= 10 && id <= 15) || (id >= 20 && id <= 25) || id == 30) {
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.H_Shape;
				return;
			}
			if(id == 16 || id == 19) {
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.HH_Shape;
				return;
			}
			if(id >= 1 && id <= 4){
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.L_Shape;
				return;
			}
			if(id == 6 || id == 8 || id == 9) {
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.LL_Shape;
				return;
			}
			if((id >= 26 && id <= 29) || id == 32 || id == 33) {
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.T_Shape;
				return;
			}
			// 1004 sits among the two-digit ids in this family, so a new id has to be added to its
			// family's list here or it will be drawn as H_Shape.
			if(id == 37 || id == 38 || id == 42 || id == 1004 || id == 46) {
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.C_Shape;
				return;
			}
			if(id == 39 || id == 40) {
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.JC_Shape;
				return;
			}
			if(id == 48) {
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.CJ_Shape;
				return;
			}
			if(id == 36) {
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.O_Shape;
				return;
			}
			if(id == 31 || id == 35 || id == 47) {
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.D_Shape;
				return;
			}
			if(id == 45 || id == 1005 || id == 1010) {
				this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.G_Shape;
				return;
			}
			// Fallback for every unlisted id, so Type is assigned on every set of IDType.
			this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = ProfileType.H_Shape;
		} }
	public string Name { 
		get{
			return GLIANAJHGPNCDKBFLDHGMJAIDKGFJMOFLHAP;
		}
		set{ 
			GLIANAJHGPNCDKBFLDHGMJAIDKGFJMOFLHAP = value;
		} }
	public ProfileType Type {
		get {
			return this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG;
		}
		set {
			this.NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG = value;
		}
	}
	public Direction SideDirection { 
		get{
			return CBFAHMLKKIHLCFPKANBDBGDIMGKJKPMPPGOH;
		}
		set{ 
			CBFAHMLKKIHLCFPKANBDBGDIMGKJKPMPPGOH = value;
		} }
	/// <summary>
	/// Setting the insertion point moves the centres of both transforms, replacing any values set
	/// earlier through TransformOrigin or ScaleTransOrigin. Set those origins after this point when
	/// they should differ from it.
	/// </summary>
	public Point InsertionPoint
	{
		get
		{
			return OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO;
		}
		set 
		{
			this.OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO = value;
			GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN.CenterX = OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X;
			GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN.CenterY = OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y;
			GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.CenterX = OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X; 
			GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.CenterY = OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y;
		}
	}
	
	/// <summary>
	/// Moves only the centre of the transform also driven by InsertionPoint, not the other one.
	/// </summary>
	public Point TransformOrigin { 
		get{
			return IGMFKIGMAJHDCIJOKOKDBOEGDHOGOIFHENHO;
		}
		set{ 
			this.IGMFKIGMAJHDCIJOKOKDBOEGDHOGOIFHENHO = value;
			this.GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN.CenterX = value.X;
			this.GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN.CenterY = value.Y;
		}
	}
	/// <summary>
	/// Moves only the centre of the transform that TransformOrigin leaves alone.
	/// </summary>
	public Point ScaleTransOrigin
	{
		get
		{
			return HHOCANLOCKLHJCHHDAIHCIEALCGKFALJDACE;
		}
		set
		{
			this.HHOCANLOCKLHJCHHDAIHCIEALCGKFALJDACE = value;
			this.GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.CenterX = value.X;
			this.GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA.CenterY = value.Y;
		}
	}

	public Geometry Cutting {
		get{
			return OCLLCAAHLDHEKOLNJJGMHPNFJOMIHBNDPCGO;
		}
		set{
			OCLLCAAHLDHEKOLNJJGMHPNFJOMIHBNDPCGO = value;
		}
	}

	public ViewType View {
		get {
			return MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB;
		}
		set {
			MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB = value;
		}
	}

	public SolidColorBrush FillColor { 
		get{
			return ODCAIOMHFMACNCMKLOIAODNHAJELDMMAKPAP;
		}
		set{ 
			ODCAIOMHFMACNCMKLOIAODNHAJELDMMAKPAP = value;
		} 
	}
	public SolidColorBrush StrokeColor {
		get {
			return NNBCCPHDHPALLMGOCMDJHMCHMCIJLPLPEKJB;
		}
		set { 
			NNBCCPHDHPALLMGOCMDJHMCHMCIJLPLPEKJB = value;
		} 
	}
	public SolidColorBrush SelectedColor {
		get {
			return JNJJAFFDGEDIGLNJHONPEBMDFKOKJIGGJOLA;
		}
		set { 
			JNJJAFFDGEDIGLNJHONPEBMDFKOKJIGGJOLA = value; } }

	public EC3Collection<Point> PathPoints{ 
		get{
			return BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ;
		} 
	}
	public EC3Collection<System.Windows.Shapes.Path> Figures{ 
		get{
			return GPKBGANHNBJKJILBPOAHOOINPJPCJFMNBOKD;
		} 
	}

	/// <summary>
	/// Setting this also runs CutByObject with the new value, so assigning the same geometry again
	/// cuts again.
	/// </summary>
	public Geometry CutObject
	{
		get
		{
			return HAAHKDPPCFMGDBIPLPGGLACLLIKHJNLCEHEI;
		}
		set
		{
			HAAHKDPPCFMGDBIPLPGGLACLLIKHJNLCEHEI = value;
			CutByObject(value);
		}
	}
	public bool IsStartGaped
	{
		get
		{
			return OPCEMJCFLDDJIOCBLIDCBMDJCKHNBDGOIBHE;
		}
		set
		{
			OPCEMJCFLDDJIOCBLIDCBMDJCKHNBDGOIBHE = value;
		}
	}
	public bool IsEndGaped
	{
		get
		{
			return EDHAMDAJLBMLEKCIEFIHHLMHCOKEDLFPBFIK;
		}
		set
		{
			EDHAMDAJLBMLEKCIEFIHHLMHCOKEDLFPBFIK = value;
		}
	}
	public object Tag
	{
		get
		{
			return HIFKKBOFEPNPFLEOHOAICBBAPMGGFIGFFFMO;
		}
		set
		{
			HIFKKBOFEPNPFLEOHOAICBBAPMGGFIGFFFMO = value;
		}
	}

	/// <summary>
	/// Adds figures to the figure collection without clearing it, so each call appends another set.
	/// A view type not handled in the switch adds nothing.
	/// </summary>
	void DrawAsHShape()
	{
		Point point;
		Point start;
		double num;
		double width;
		double num2;
		double height;
		Size rad;
		Size size;
		point = new Point(InsertionPoint.X, InsertionPoint.Y);
		switch (MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB)
		{
		case ViewType.Section:
			// The section is centred on the insertion point; the start is half the first dimension
			// left and half the second up.
			start = new Point(point.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, point.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
			GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP.StartPoint = start;
			// Worked numbers: with tf 10 and rs 5 this is 5. With a width of 200, tw 8 and ra 12,
			// num2 is 100 - 4 - 5 - 12 = 79. With a height of 300, the height is 300 - 20 - 24 =
			// 256.
			num = tf - rs;
			width = ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP;
			num2 = ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2 - tw / 2 - rs - ra;
			height = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - this.tf * 2 - this.ra * 2;
			rad = new Size(this.ra, this.ra);
			size = new Size(this.rs, this.rs);
			DrawBeamProfile(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, start, num, width, num2, height, rad, size);
			ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK.Figures.Add(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP);
			break;
		case ViewType.Side:
			// The side view fills three figures from the same insertion point, and all three are
			// added.
			DrawChannelProfile(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG, HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD, EBMHEBGDKLHAFECFCBCAKJCKPODKLONHJLNA, point);
			ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK.Figures.Add(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG);
			ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK.Figures.Add(HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD);
			ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK.Figures.Add(EBMHEBGDKLHAFECFCBCAKJCKPODKLONHJLNA);
			break;
		case ViewType.Top:
			DrawFlatProfile(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE, point, ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP);
			ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK.Figures.Add(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE);
			break;
		}
	}
}
}
