using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BraveRex.OldControls
{
    /// <summary>
    /// The profile's pieces name its fields in three ways: the fields declared in Profile.cs, the
    /// obfuscator's names (read by Draw, the properties and the shape builders) and the names of
    /// Profile.12.cs. Each other name below stands for the field it is the same value as, worked
    /// out from the order of the declarations and from what each piece does with it.
    /// </summary>
    public partial class Profile
    {
        private bool HIKOLHIMIFPHEDHKJHBLAMLDBHJDMLAPEMLI { get { return isHighlighted; } set { isHighlighted = value; } }
        private double IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF { get { return height; } set { height = value; } }
        private double ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP { get { return width; } set { width = value; } }
        private double IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN { get { return extraLength; } set { extraLength = value; } }
        private double ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI { get { return rootRadius; } set { rootRadius = value; } }
        private double LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN { get { return toeRadius; } set { toeRadius = value; } }
        private double GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG { get { return flangeThickness; } set { flangeThickness = value; } }
        private double KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG { get { return webThickness; } set { webThickness = value; } }
        private double ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF { get { return edgeOffset; } set { edgeOffset = value; } }
        private double AEBDBGACBEKJGLDGCBFCPNNIAIFJKAGKJCKM { get { return angle; } set { angle = value; } }
        private double CMKPBMIHGEOGMEJIILHKMLJOBLDHGJCMAFAC { get { return scaleX; } set { scaleX = value; } }
        private double JBOIELGHFPKJAFHEMJOLBKNLHLEFHKKGOMDM { get { return scaleY; } set { scaleY = value; } }
        private int CHHGIHPCFJNLBHMHGMIPALMOKLMFLJCNKCNN { get { return selectedIndex; } set { selectedIndex = value; } }
        private string GLIANAJHGPNCDKBFLDHGMJAIDKGFJMOFLHAP { get { return typeName; } set { typeName = value; } }
        private bool OPCEMJCFLDDJIOCBLIDCBMDJCKHNBDGOIBHE { get { return isMirrored; } set { isMirrored = value; } }
        private bool EDHAMDAJLBMLEKCIEFIHHLMHCOKEDLFPBFIK { get { return isLocked; } set { isLocked = value; } }
        private object HIFKKBOFEPNPFLEOHOAICBBAPMGGFIGFFFMO { get { return shapeName; } set { shapeName = value; } }
        private ProfileType NLHKHCDFECJDNKBLILFCKGOOBPJFPLDPJIJG { get { return profileType; } set { profileType = value; } }
        private ViewType MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB { get { return viewType; } set { viewType = value; } }
        private Direction CBFAHMLKKIHLCFPKANBDBGDIMGKJKPMPPGOH { get { return direction; } set { direction = value; } }
        private Point OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO { get { return dragStartPoint; } set { dragStartPoint = value; } }
        private Point IGMFKIGMAJHDCIJOKOKDBOEGDHOGOIFHENHO { get { return scaleReferenceStart; } set { scaleReferenceStart = value; } }
        private Point HHOCANLOCKLHJCHHDAIHCIEALCGKFALJDACE { get { return scaleReferenceEnd; } set { scaleReferenceEnd = value; } }
        private Geometry OCLLCAAHLDHEKOLNJJGMHPNFJOMIHBNDPCGO { get { return geometry; } set { geometry = value; } }
        private SolidColorBrush NNBCCPHDHPALLMGOCMDJHMCHMCIJLPLPEKJB { get { return strokeBrush; } set { strokeBrush = value; } }
        private SolidColorBrush ODCAIOMHFMACNCMKLOIAODNHAJELDMMAKPAP { get { return fillBrush; } set { fillBrush = value; } }
        private SolidColorBrush JNJJAFFDGEDIGLNJHONPEBMDFKOKJIGGJOLA { get { return highlightBrush; } set { highlightBrush = value; } }
        private Path MGGOLIOJJNOFEBBFILNGCEIJDDHKIAGKNPLM { get { return profilePath; } set { profilePath = value; } }
        private PathGeometry ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK { get { return pathGeometry; } set { pathGeometry = value; } }
        private CombinedGeometry OAMBFJBHEMDIIGIAOEJGFNHGKHJKMGFJJFNF { get { return combinedGeometry; } set { combinedGeometry = value; } }
        private PathFigure AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG { get { return figure1; } set { figure1 = value; } }
        private PathFigure HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD { get { return figure2; } set { figure2 = value; } }
        private PathFigure EBMHEBGDKLHAFECFCBCAKJCKPODKLONHJLNA { get { return figure3; } set { figure3 = value; } }
        private PathFigure GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP { get { return figure4; } set { figure4 = value; } }
        private PathFigure ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ { get { return figure5; } set { figure5 = value; } }
        private PathFigure POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE { get { return figure6; } set { figure6 = value; } }
        private PathFigure HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG { get { return figure7; } set { figure7 = value; } }
        private ScaleTransform GMPGGMJMHBLMLPAIMLENOBBKJJEMBOGAMMDA { get { return scaleTransform; } set { scaleTransform = value; } }
        private RotateTransform GKAMJKMNIIMNHBHIEHJCOEJNAACFFPFDNHJN { get { return rotateTransform; } set { rotateTransform = value; } }
        private TransformGroup EMFADMKDAEIPEBANMDFKCOBLFNKHCNGFPJMM { get { return transformGroup; } set { transformGroup = value; } }
        private EC3Collection<Point> BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ { get { return points; } set { points = value; } }
        private EC3Collection<Path> GPKBGANHNBJKJILBPOAHOOINPJPCJFMNBOKD { get { return paths; } set { paths = value; } }
        private Geometry HAAHKDPPCFMGDBIPLPGGLACLLIKHJNLCEHEI { get { return hitGeometry; } set { hitGeometry = value; } }
        private Canvas PAABCBDECCLIMNBMFHIFMLDDNIIAABGJOHOA { get { return canvas; } set { canvas = value; } }
        private GapLine AGBMGNPKMAPHJNJACMBKANBNGEFAIKKDLGHC { get { return startGapLine; } set { startGapLine = value; } }
        private GapLine MFPHJPNIDJHNCEEGMMIINAEMFMIEEABMKPBD { get { return endGapLine; } set { endGapLine = value; } }
        private DashedLine EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE { get { return axisX; } set { axisX = value; } }
        private DashedLine DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC { get { return axisY; } set { axisY = value; } }
        private double MAEFHIPOKAPOJBGCBJMPFLEIOMCEIFCIMPMB { get { return offsetX; } set { offsetX = value; } }
        private double KOKIPPOHIOLNGMABDHDIFOHBBLOJGPDEEBBK { get { return offsetY; } set { offsetY = value; } }
        // The names of Profile.12.cs.
        private double _sideOffset { get { return extraLength; } set { extraLength = value; } }
        private double _profileWidth { get { return width; } set { width = value; } }
        private double _profileHeight { get { return height; } set { height = value; } }
        private EC3Collection<Point> _points { get { return points; } set { points = value; } }
        private PathFigure _outlineFigure { get { return figure1; } set { figure1 = value; } }
        private PathGeometry _outlineGeometry { get { return pathGeometry; } set { pathGeometry = value; } }
        private CombinedGeometry _combinedGeometry { get { return combinedGeometry; } set { combinedGeometry = value; } }
        private DashedLine _horizontalCenterLine { get { return axisX; } set { axisX = value; } }
        private DashedLine _verticalCenterLine { get { return axisY; } set { axisY = value; } }
        private double _wallThicknessX { get { return webThickness; } set { webThickness = value; } }
        private double _wallThicknessY { get { return flangeThickness; } set { flangeThickness = value; } }
        private double _cornerRadius { get { return rootRadius; } set { rootRadius = value; } }
        private ViewType _viewType { get { return viewType; } set { viewType = value; } }
        private double _rotationAngle { get { return angle; } set { angle = value; } }
        private Point _rotationCenter { get { return scaleReferenceStart; } set { scaleReferenceStart = value; } }
        private Path _profilePath { get { return profilePath; } set { profilePath = value; } }
        private GapLine _fillPath { get { return endGapLine; } set { endGapLine = value; } }
        private GapLine _contourPath { get { return startGapLine; } set { startGapLine = value; } }
        private double _startCutAngle { get { return offsetX; } set { offsetX = value; } }
        private double _endCutAngle { get { return offsetY; } set { offsetY = value; } }
        private Geometry _cutObject { get { return hitGeometry; } set { hitGeometry = value; } }
        private SolidColorBrush _highlightBrush { get { return highlightBrush; } set { highlightBrush = value; } }
    }
}
