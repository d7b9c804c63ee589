/*
 * Provides a fixed set of string keys, one public static readonly field per key, all filled in by
 * the single static constructor at the bottom. Apart from two fields, each value is the field's
 * own name with the same letters and the same case, so the text a caller passes along matches what
 * the field is called. The runtime runs that constructor once, at the first access to any member,
 * so code outside the class only ever reads finished values. v_05empty receives string.Empty, and
 * UpdateShearForceForBCFAndApexTruss copies OnlyDiagonalForce, which is why the constructor must
 * set the latter first. The class holds no members other than these fields and that constructor.
 */
using System;

namespace EC3.Data
{
	/// <summary>
	/// Being static, the class cannot be instantiated, and its readonly fields cannot be reassigned
	/// once the static constructor has returned. Because the fields are static readonly and not
	/// const, code in other assemblies reads each value at run time instead of copying the literal
	/// in when it is compiled, so changing a literal here takes effect without rebuilding those
	/// callers.
	/// </summary>
	public static class DataStrings
	{
		//general
		public static readonly string IsF;

		//base
		public static readonly string ApexConnectors;

		public static readonly string BBClipConnectors;

		public static readonly string BCFConnectors;

		/// <summary>
		/// BCFForces, BCFBeamForces, BCFUpForces and BCFLowForces, the last three declared with the
		/// other force keys further down, hold four different strings and so name four separate
		/// keys.
		/// </summary>
		public static readonly string BCFForces;

		/// <summary>
		/// The column base uses four suffixes, Geometry, Connectors, Foundation and Stiffeners; the
		/// rectangular and circular tube bases repeat the same four behind an RTube or CTube
		/// prefix, giving twelve distinct values across the three sets.
		/// </summary>
		public static readonly string ColBaseGeometry;

		public static readonly string ColBaseConnectors;

		public static readonly string ColBaseFoundation;

		public static readonly string ColBaseStiffeners;

		public static readonly string SpliceConnectors;

		public static readonly string RTubeBaseGeometry;

		public static readonly string RTubeBaseConnectors;

		public static readonly string RTubeBaseFoundation;

		public static readonly string RTubeBaseStiffeners;

		public static readonly string CTubeBaseGeometry;

		public static readonly string CTubeBaseConnectors;

		public static readonly string CTubeBaseFoundation;

		public static readonly string CTubeBaseStiffeners;

		/// <summary>
		/// The eleven Page-prefixed keys keep the prefix in their value, so PageRTubeEndplateForces
		/// and RTubeEndplateForces, declared further down, are different strings, and code that
		/// compares against one will not match the other.
		/// </summary>
		public static readonly string PageRTubeEndplateGeometry;
		public static readonly string PageRTubeEndplateConnectors;
		public static readonly string PageRTubeEndplateForces;
		public static readonly string PageRTubeEndplateStiffeners;
		public static readonly string PageCTubeEndplateGeometry;
		public static readonly string PageCTubeEndplateConnectors;
		public static readonly string PageCTubeEndplateForces;
		public static readonly string PageCTubeEndplateStiffeners;
		public static readonly string PageTubeTrussGeometry;
		public static readonly string PageTubeTrussForces;
		public static readonly string PageTubeTrussDiagonals;

		//apex
		public static readonly string ApexGeometry;

		/// <summary>
		/// CtxtHsu and CtxtHsl differ only in their final letter, so a one-character change turns
		/// one key into the other rather than into an unknown string.
		/// </summary>
		public static readonly string CtxtHsu;

		public static readonly string CtxtHsl;
		//bb connection with clip

		public static readonly string BBClipGeometry;

		/// <summary>
		/// Ctxtl's value is also the opening of Ctxtl1's value; the two are equal under a prefix
		/// test but not under string equality, and L1 further down is a third, separate key.
		/// </summary>
		public static readonly string Ctxtl;

		public static readonly string Ctxtau;

		public static readonly string CtxtMb;

		public static readonly string CtxtMcu;

		public static readonly string CtxtMcl;

		public static readonly string Ctxtal;

		public static readonly string Ctxtbu;

		public static readonly string Ctxtbl;

		public static readonly string Ctxtdu;

		public static readonly string Ctxtdl;

		public static readonly string Ctxtc;

		//bcf connection
		public static readonly string BCFGeometry;

		//compression joints
		public static readonly string SpliceGeometry;


		public static readonly string CtxtHPWS;

		public static readonly string CtxtA;

		/// <summary>
		/// CtxtESWU and CtxtESWL sit beside Eswu and Eswl, declared further down; they differ both
		/// in the Ctxt prefix and in letter case, so even a case-insensitive comparison keeps all
		/// four apart.
		/// </summary>
		public static readonly string CtxtESWU;

		public static readonly string CtxtESWL;

		public static readonly string CtxtHeff;

		public static readonly string CtxtHf;

		public static readonly string CtxtStifNum;

		public static readonly string CtxtNumRows;

		/// <summary>
		/// CtxtBoltCount and the later BoltCount are separate keys; the Ctxt prefix is part of the
		/// string itself, not something added at run time.
		/// </summary>
		public static readonly string CtxtBoltCount;

		public static readonly string Ctxtl1;

		/// <summary>
		/// Ctxtes and Ctxth1 pair with Es and H1 further down; besides the prefix, the letter after
		/// it changes case, so each pair holds two different values under ordinal comparison.
		/// </summary>
		public static readonly string Ctxtes;

		public static readonly string Ctxth1;

		/// <summary>
		/// Selector and Selected share their first six letters; only the remaining letters separate
		/// the two keys.
		/// </summary>
		public static readonly string Selector;

		public static readonly string Selected;

		public static readonly string Index;

		public static readonly string Height;

		public static readonly string HeightEffective;

		public static readonly string AnchorType;

		/// <summary>
		/// Spaces, SpacesColumn, ListSpaces and ListSpacesColumn are four independent strings;
		/// nothing here builds the List or Column forms from the plain one, so changing one value
		/// leaves the other three unchanged.
		/// </summary>
		public static readonly string Spaces;

		public static readonly string SpacesColumn;

		public static readonly string ListSpaces;

		public static readonly string ListSpacesColumn;

		public static readonly string RowsCount;

		/// <summary>
		/// ColumnCount and RowsCount differ in form, one singular and one plural, and each value
		/// keeps its form exactly, so text compared against them must match that form.
		/// </summary>
		public static readonly string ColumnCount;

		public static readonly string DistanceSide;

		public static readonly string DistanceSideRight;

		public static readonly string Width;

		public static readonly string DistanceUpper;

		public static readonly string DistanceLower;

		/// <summary>
		/// BoltDiameter and BoltClass each have a List-suffixed counterpart near the end of the
		/// declarations, BoltDiameterList and BoltClassList, which are separate keys with their own
		/// values.
		/// </summary>
		public static readonly string BoltDiameter;

		public static readonly string BoltClass;

		public static readonly string BoltRotated;

		public static readonly string Name;

		public static readonly string Diameter;

		public static readonly string HeadDiag;

		public static readonly string HeadHeight;

		public static readonly string Key;

		public static readonly string ThreadPitch;

		public static readonly string SectionEff;

		public static readonly string NutHeight;

		public static readonly string CleatThick;

		public static readonly string TensRes;

		public static readonly string PlastLim;

		public static readonly string Thickness;

		public static readonly string PlateType;

		public static readonly string CorrosiveCondition;

		public static readonly string ShearCaregory;

		public static readonly string EffectiveAreaOfBoltForShear;

		public static readonly string KsCoeff;

		public static readonly string FricttionCoeff;

		/// <summary>
		/// Seven partial safety coefficient keys follow, suffixed M0, M1, M2, M3, M3ser, M5 and C;
		/// no M4 key is declared among them.
		/// </summary>
		public static readonly string PartialSafetyCoeffM0;

		public static readonly string PartialSafetyCoeffM1;

		public static readonly string PartialSafetyCoeffM2;

		public static readonly string PartialSafetyCoeffM3;

		/// <summary>
		/// PartialSafetyCoeffM3 is the opening of PartialSafetyCoeffM3ser, so a StartsWith test on
		/// the shorter value would also accept the longer one.
		/// </summary>
		public static readonly string PartialSafetyCoeffM3ser;

		public static readonly string PartialSafetyCoeffM5;

		public static readonly string PartialSafetyCoeffC;

		public static readonly string NadAnex;

		public static readonly string AnalysisType;

		public static readonly string FrameType;

		public static readonly string BeamLength;

		/// <summary>
		/// The bar forces come as NBarForce, VBarForce and VBarForceY, while the nodal ones stop at
		/// NNodalForce and VNodalForce, with no Y-suffixed nodal key declared here; Moment and
		/// MomentY follow the plain and Y-suffixed pattern.
		/// </summary>
		public static readonly string NBarForce;

		public static readonly string VBarForce;

		public static readonly string VBarForceY;

		public static readonly string NNodalForce;

		public static readonly string VNodalForce;

		public static readonly string Moment;

		public static readonly string MomentY;

		/// <summary>
		/// RTubeEndplateForces and CTubeEndplateForces are distinct from the Page-prefixed force
		/// keys declared near the top, and each has a Left-suffixed companion declared next to it.
		/// </summary>
		public static readonly string RTubeEndplateForces;

		/// <summary>
		/// Four force keys in this class carry a Left suffix, for the apex, the splice and both
		/// tube endplates, and each has an unsuffixed partner with a different value.
		/// </summary>
		public static readonly string RTubeEndplateForcesLeft;

		public static readonly string CTubeEndplateForces;

		public static readonly string CTubeEndplateForcesLeft;

		/// <summary>
		/// RTubeBaseForces and CTubeBaseForces hold values separate from ColBaseForces, declared
		/// with the other force keys, and from the four-suffix base sets at the top.
		/// </summary>
		public static readonly string RTubeBaseForces;

		public static readonly string CTubeBaseForces;

		public static readonly string PlateRotated;

		public static readonly string Section;

		public static readonly string FlangeThickness;

		public static readonly string WebThickness;

		public static readonly string Radius;

		public static readonly string Length;

		/// <summary>
		/// H and L, declared elsewhere, are the opening letters of H1 and L1, and Es is the opening
		/// of Esf1, Esf2, Eswh, Eswu and Eswl, so only whole-string equality tells these keys
		/// apart.
		/// </summary>
		public static readonly string H1;

		public static readonly string L1;

		public static readonly string Es;

		public static readonly string IsPresent;

		public static readonly string IsFalnge;

		public static readonly string FlangeWidth;

		public static readonly string StiffenersNumber;

		/// <summary>
		/// EndPlateUpper, EndPlateLower, EndPlate1, EndPlate2 and IsEndPlate all contain the value
		/// of EndPlate, declared with the rib keys, yet each is a separate key; CtxtEPU and CtxtEPL
		/// are two more.
		/// </summary>
		public static readonly string EndPlateUpper;

		public static readonly string EndPlateLower;

		/// <summary>
		/// Thirteen keys in the class start with WeldThick: the plain WeldThick declared with the
		/// splice keys plus twelve suffixed forms here and further down, so a StartsWith test on
		/// WeldThick matches all thirteen.
		/// </summary>
		public static readonly string WeldThickStiffLower;

		public static readonly string WeldThickStiffUpper;

		public static readonly string WeldThickWeb;

		public static readonly string WeldThickFlange;

		public static readonly string WeldThickMain;

		public static readonly string WeldThickSecond;

		public static readonly string Angle;

		//2 BEAMS
		public static readonly string Beam1Material;
		public static readonly string Beam2Material;
		public static readonly string PlateMaterial;

		public static readonly string Beam1Section;
		public static readonly string Beam2Section;

		public static readonly string ToSecondBeam;

		/// <summary>
		/// v_05 keeps its own name as its value, unlike v_05empty on the next declaration; the two
		/// hold different strings.
		/// </summary>
		public static readonly string v_05;

		/// <summary>
		/// The static constructor gives this field string.Empty instead of its own name, making it
		/// one of only two fields whose value is not its name.
		/// </summary>
		public static readonly string v_05empty;

		/// <summary>
		/// Au, Bu, Al, Bl, Du, Dl, C and L pair with Ctxt-prefixed keys declared earlier, such as
		/// Ctxtau and Ctxtc; each pair differs in the prefix and in the case of the first letter,
		/// so the sixteen values are all distinct.
		/// </summary>
		public static readonly string Au;

		public static readonly string Bu;

		public static readonly string Al;

		public static readonly string Bl;

		public static readonly string C;

		public static readonly string L;

		public static readonly string Du;

		public static readonly string Dl;

		public static readonly string LongLegTo;

		public static readonly string ToMainBeam;

		public static readonly string ToClipAngelPlate;

		/// <summary>
		/// OneSideClip and TwoSideClip are two separate values, and neither is tied by anything
		/// here to IsClipAngel or isVisibleClipAngel, which are keys of their own.
		/// </summary>
		public static readonly string OneSideClip;

		public static readonly string TwoSideClip;

		//CheckBoxes
		public static readonly string IsMainBeamBolt;

		/// <summary>
		/// The bolt and weld flags for the main and the second beam are four independent keys, each
		/// with a value of its own.
		/// </summary>
		public static readonly string IsMainBeamWeld;

		public static readonly string IsSecondBeamBolt;

		public static readonly string IsSecondBeamWeld;

		public static readonly string IsClipAngel;

		public static readonly string IsPlate;

		/// <summary>
		/// The isVisible keys begin with a lower-case i in both name and value, unlike IsPlate and
		/// IsPlateOrStiff, so under ordinal comparison a capitalised spelling names a different
		/// string.
		/// </summary>
		public static readonly string isVisiblePlate;

		public static readonly string IsPlateOrStiff;

		public static readonly string isVisiblePlateOrStiff;

		public static readonly string isVisiblePlateOrAngel;

		public static readonly string WidthElem;

		public static readonly string ThickElem;

		public static readonly string isVisibleClipAngel;
		

		/// <summary>
		/// ClipMaterial and ClipSection follow the Material and Section suffix pattern shared by
		/// the beam, column, wedge and diagonal keys, each with its own value.
		/// </summary>
		public static readonly string ClipMaterial;

		public static readonly string ClipSection;
		

		/// <summary>
		/// IsRibUpper, IsRibLower and IsRibDiagonal sit next to ExistRibsColumnWeb, which uses an
		/// Exist prefix instead of Is; Rib, two declarations down, is a substring of all four but a
		/// key of its own.
		/// </summary>
		public static readonly string IsRibUpper;
		public static readonly string IsRibLower;
		public static readonly string IsRibDiagonal;
		public static readonly string ExistRibsColumnWeb;
		public static readonly string EndPlate;
		public static readonly string Rib;
		/// <summary>
		/// StiffenerUpper and StiffenerLower are separate from WeldThickStiffUpper and
		/// WeldThickStiffLower, which belong to the WeldThick-prefixed set.
		/// </summary>
		public static readonly string StiffenerUpper;
		public static readonly string StiffenerLower;

		public static readonly string BeamMaterial;

		public static readonly string ColumnMaterial;

		public static readonly string FundationMaterial;

		public static readonly string GruotMaterial;

		public static readonly string BeamSection;

		public static readonly string ColumnSection;

		public static readonly string IsEndPlate;

		public static readonly string CtxtEPU;

		public static readonly string CtxtEPL;

		public static readonly string EndPlate1;

		public static readonly string EndPlate2;

		public static readonly string ColumnLength;

		/// <summary>
		/// ColumnRotated joins BoltRotated and PlateRotated as the three Rotated-suffixed keys;
		/// each is a separate string.
		/// </summary>
		public static readonly string ColumnRotated;

		public static readonly string IsManualFoot;

		public static readonly string IsManualGruot;

		/// <summary>
		/// tubeToRectRound starts with a lower-case t in name and value alike, so its exact casing
		/// is part of the key.
		/// </summary>
		public static readonly string tubeToRectRound;

		public static readonly string WeldThickStiffHor;

		public static readonly string WeldThickStiffVer;

		public static readonly string WedgeLength;

		public static readonly string WeldThickWedge;
		public static readonly string CharResistFoot;
		public static readonly string CharResistGrout;
		public static readonly string Gamma;
		public static readonly string FrictCoeffGrout;
		public static readonly string Tg;
		public static readonly string ReductCoeffBeta;

		/// <summary>
		/// WebStiffeners, FlangeStiffeners and TrapezStiffeners are separate from StiffenersNumber,
		/// StiffenersLocation and IsStiffenersPresent, which put Stiffeners first; none is derived
		/// from another.
		/// </summary>
		public static readonly string WebStiffeners;

		public static readonly string FlangeStiffeners;

		public static readonly string TrapezStiffeners;

		public static readonly string AnchorBolts;

		public static readonly string FoundPlate;

		public static readonly string IsWedgePresent;

		public static readonly string IsStiffenersPresent;

		public static readonly string WedgeMaterial;

		public static readonly string WedgeSection;

		public static readonly string BoltMaterial;

		public static readonly string StiffMaterial;

		/// <summary>
		/// Eswh, Eswu and Eswl differ only in their final letter; Esf1 and Esf2 share the same Es
		/// opening, which is itself the value of the Es key.
		/// </summary>
		public static readonly string Eswh;

		public static readonly string Eswu;

		public static readonly string Eswl;

		/// <summary>
		/// A is a single-letter value that CtxtA ends with; the two are distinct keys under string
		/// equality.
		/// </summary>
		public static readonly string A;

		public static readonly string Esf1;

		public static readonly string Esf2;

		/// <summary>
		/// SplicesWeb and SplicesFlange are distinct from the four SplTo keys, whose values use the
		/// shorter Spl opening and a trailing 1 or 2.
		/// </summary>
		public static readonly string SplicesWeb;

		public static readonly string SplicesFlange;

		public static readonly string IsFlangeSlices;

		public static readonly string SplToWeb1;

		public static readonly string SplToWeb2;

		public static readonly string SplToFlange1;

		public static readonly string SplToFlange2;

		public static readonly string BoltWeb;

		public static readonly string BoltFlange;

		public static readonly string IsSplaceBolt;

		public static readonly string IsSplaceWeld;

		public static readonly string IsFlangeBolt;

		public static readonly string IsFlangeWeld;

		public static readonly string WebSpliceMaterial;

		public static readonly string FlangeSpliceMaterial;

		/// <summary>
		/// E1, E2 and E3 are three numbered keys; no plain E key is declared, and Esf1 and Esf2
		/// differ from them by the letters between E and the digit.
		/// </summary>
		public static readonly string E1;

		public static readonly string E2;

		public static readonly string E3;

		/// <summary>
		/// BoltCount, Bolts and the List-suffixed bolt keys are all separate strings; Bolts is not
		/// computed as a plural of any other value.
		/// </summary>
		public static readonly string BoltCount;

		public static readonly string WeldThick;

		public static readonly string Bolts;

		public static readonly string ColumnUpMaterial;

		public static readonly string ColumnLowMaterial;

		public static readonly string ColumnUpSection;

		public static readonly string ColumnLowSection;

		public static readonly string IsRectangular;

		public static readonly string IsCircular;

		/// <summary>
		/// Chord, Diag1, Diag2 and Diag3 each get a Material, Section and Position key, twelve in
		/// all; the diagonals also have numbered WeldThick, IsExist and Forces keys further down,
		/// while the chord's forces split into Chord1Forces and Chord2Forces.
		/// </summary>
		public static readonly string ChordMaterial;

		public static readonly string Diag1Material;

		public static readonly string Diag2Material;

		public static readonly string Diag3Material;

		public static readonly string ChordSection;

		public static readonly string Diag1Section;

		public static readonly string Diag2Section;

		public static readonly string Diag3Section;

		public static readonly string ChordPosition;

		public static readonly string Diag1Position;

		public static readonly string Diag2Position;

		public static readonly string Diag3Position;

		public static readonly string Node;

		/// <summary>
		/// e0 begins with a lower-case letter in name and value; g is the opening of g1 and g2, so
		/// only whole-string equality tells those three keys apart.
		/// </summary>
		public static readonly string e0;

		public static readonly string g1;

		public static readonly string g2;

		public static readonly string g;

		public static readonly string DiagOverlap;

		/// <summary>
		/// Q1 and Q2 are two distinct two-character values with no unnumbered Q key beside them.
		/// </summary>
		public static readonly string Q1;

		public static readonly string Q2;

		public static readonly string WeldThickDiag1;

		public static readonly string WeldThickDiag2;

		public static readonly string WeldThickDiag3;

		/// <summary>
		/// IsDiag1Exist, IsDiag2Exist and IsDiag3Exist put the number between Is and Exist, unlike
		/// ExistOverlapDiags12, which leads with Exist and puts 12 at the end.
		/// </summary>
		public static readonly string IsDiag1Exist;

		public static readonly string IsDiag2Exist;

		public static readonly string IsDiag3Exist;

		public static readonly string ExistOverlapDiags12;

		public static readonly string ExistEccentricity;

		/// <summary>
		/// ExistSpacing_g is the opening of ExistSpacing_g1 and ExistSpacing_g2, matching the way g
		/// opens g1 and g2, so a StartsWith test would accept all three.
		/// </summary>
		public static readonly string ExistSpacing_g;

		public static readonly string ExistSpacing_g1;

		public static readonly string ExistSpacing_g2;

		public static readonly string IsVerticalPlateExist;

		public static readonly string IsHorizontalPlateExist;

		public static readonly string HorizontalPlateMaterial;

		public static readonly string VerticalPlateMaterial;

		/// <summary>
		/// The three cross-plate keys carry the digit pairs 12, 13 and 32, and the value keeps 32
		/// in that order, so a key assembled from the two numbers must use that exact sequence to
		/// match.
		/// </summary>
		public static readonly string CrossPlateDiag12Material;

		public static readonly string CrossPlateDiag13Material;

		public static readonly string CrossPlateDiag32Material;

		/// <summary>
		/// Chord1Forces, Chord2Forces and the three numbered Diag force keys are five values
		/// separate from TubeTrussForces and PageTubeTrussForces.
		/// </summary>
		public static readonly string Chord1Forces;

		public static readonly string Chord2Forces;

		public static readonly string Diag1Forces;

		public static readonly string Diag2Forces;

		public static readonly string Diag3Forces;

		public static readonly string Type;

		public static readonly string CodeParameters;

		//forces
		public static readonly string ApexForces;

		public static readonly string ApexForcesLeft;

		public static readonly string BCFBeamForces;

		public static readonly string BCFUpForces;

		public static readonly string BCFLowForces;

		public static readonly string ColBaseForces;

		public static readonly string SpliceForces;

		public static readonly string SpliceForcesLeft;

		public static readonly string BBClipForces;

		/// <summary>
		/// BBClipForces and BBClipForcesMain hold different strings, the longer beginning with the
		/// shorter.
		/// </summary>
		public static readonly string BBClipForcesMain;
		public static readonly string TubeTrussForces;
		/// <summary>
		/// Materials, Concretes, Sections and Thicknesses are plural keys distinct from singular
		/// relatives such as Section and Thickness; Section also opens SectionEff and SectionList,
		/// which are further separate keys.
		/// </summary>
		public static readonly string Materials;
		public static readonly string Concretes;
		public static readonly string Sections;
		public static readonly string Thicknesses;
		public static readonly string BoltDiameterList;
		public static readonly string BoltClassList;
		public static readonly string Value;

		public static readonly string ErrorStatus;

		/// <summary>
		/// H is the opening letter of H1, HeadDiag, HeadHeight, Height, HeightEffective and
		/// HorizontalPlateMaterial, so a StartsWith test on H accepts all of them; W, TF and TW are
		/// likewise short values.
		/// </summary>
		public static readonly string H;

		public static readonly string W;

		public static readonly string TF;

		public static readonly string TW;
		//tmp data

		public static readonly string TmpData;
		/// <summary>
		/// SectionList, CurrentDlgSection and the three ForcesWebFlange keys follow TmpData without
		/// a separator, yet each is its own value; TmpData does not prefix any of them.
		/// </summary>
		public static readonly string SectionList;
		public static readonly string CurrentDlgSection;
		public static readonly string ForcesWebFlange;
		public static readonly string IsForcesWeb;
		public static readonly string IsForcesFlange;
		//base columns
		public static readonly string StiffenersLocation;
		/// <summary>
		/// DoubleHead and Manual are plain keys; Manual also appears inside IsManualFoot and
		/// IsManualGruot, which are separate values.
		/// </summary>
		public static readonly string DoubleHead;
		public static readonly string Manual;
		/// <summary>
		/// Not given a literal: the constructor copies OnlyDiagonalForce into it, so the two fields
		/// hold the same string, and any dictionary or comparison keyed on these values treats them
		/// as one key.
		/// </summary>
		public static readonly string UpdateShearForceForBCFAndApexTruss;
		public static readonly string OnlyDiagonalForce;
		/// <summary>
		/// Eight Icon-prefixed Style keys follow, each with its own value; IconTubeEndplateStyle
		/// and IconTubeBaseStyle have no RTube or CTube split, unlike the geometry and force keys.
		/// </summary>
		public static readonly string IconApexStyle;
		public static readonly string IconBCFStyle;
		public static readonly string IconBBClipStyle;
		public static readonly string IconSpliceStyle;
		public static readonly string IconColBaseStyle;
		public static readonly string IconTubeEndplateStyle;
		public static readonly string IconTubeBaseStyle;
		public static readonly string IconTubeTrussStyle;

		#region base
		/// <summary>
		/// Because the class declares an explicit static constructor, the runtime runs it exactly
		/// once, right before the first access to any static member, and holds a lock while it
		/// runs, so concurrent first readers all wait for the finished values.
		/// </summary>
		static DataStrings()
		{
			// Each assignment from here down stores a literal or string.Empty, except the alias
			// further on, so their order matters only for that one copy.
			IsF = "IsF";
			ApexConnectors = "ApexConnectors";
			BBClipConnectors = "BBClipConnectors";
			BCFConnectors = "BCFConnectors";
			BCFForces = "BCFForces";
			ColBaseGeometry = "ColBaseGeometry";
			ColBaseConnectors = "ColBaseConnectors";
			ColBaseFoundation = "ColBaseFoundation";
			ColBaseStiffeners = "ColBaseStiffeners";
			SpliceConnectors = "SpliceConnectors";
			RTubeBaseGeometry = "RTubeBaseGeometry";
			RTubeBaseConnectors = "RTubeBaseConnectors";
			RTubeBaseFoundation = "RTubeBaseFoundation";
			RTubeBaseStiffeners = "RTubeBaseStiffeners";
			CTubeBaseGeometry = "CTubeBaseGeometry";
			CTubeBaseConnectors = "CTubeBaseConnectors";
			CTubeBaseFoundation = "CTubeBaseFoundation";
			CTubeBaseStiffeners = "CTubeBaseStiffeners";
			PageRTubeEndplateGeometry = "PageRTubeEndplateGeometry";
			PageRTubeEndplateConnectors = "PageRTubeEndplateConnectors";
			PageRTubeEndplateForces = "PageRTubeEndplateForces";
			PageRTubeEndplateStiffeners = "PageRTubeEndplateStiffeners";
			PageCTubeEndplateGeometry = "PageCTubeEndplateGeometry";
			PageCTubeEndplateConnectors = "PageCTubeEndplateConnectors";
			PageCTubeEndplateForces = "PageCTubeEndplateForces";
			PageCTubeEndplateStiffeners = "PageCTubeEndplateStiffeners";
			PageTubeTrussGeometry = "PageTubeTrussGeometry";
			PageTubeTrussForces = "PageTubeTrussForces";
			PageTubeTrussDiagonals = "PageTubeTrussDiagonals";

			ApexGeometry = "ApexGeometry";
			CtxtHsu = "CtxtHsu";
			CtxtHsl = "CtxtHsl";

			BBClipGeometry = "BBClipGeometry";
			Ctxtl = "Ctxtl";
			Ctxtau = "Ctxtau";
			CtxtMb = "CtxtMb";
			CtxtMcu = "CtxtMcu";
			CtxtMcl = "CtxtMcl";
			Ctxtal = "Ctxtal";
			Ctxtbu = "Ctxtbu";
			Ctxtbl = "Ctxtbl";
			Ctxtdu = "Ctxtdu";
			Ctxtdl = "Ctxtdl";
			Ctxtc = "Ctxtc";

			BCFGeometry = "BCFGeometry";

			SpliceGeometry = "SpliceGeometry";

			CtxtHPWS = "CtxtHPWS";
			CtxtA = "CtxtA";
			CtxtESWU = "CtxtESWU";
			CtxtESWL = "CtxtESWL";
			CtxtHeff = "CtxtHeff";
			CtxtHf = "CtxtHf";
			CtxtStifNum = "CtxtStifNum";
			CtxtNumRows = "CtxtNumRows";
			CtxtBoltCount = "CtxtBoltCount";
			Ctxtl1 = "Ctxtl1";
			Ctxtes = "Ctxtes";
			Ctxth1 = "Ctxth1";

			Selector = "Selector";
			Selected = "Selected";
			Index = "Index";
			Height = "Height";
			HeightEffective = "HeightEffective";
			AnchorType = "AnchorType";
			Spaces = "Spaces";
			SpacesColumn = "SpacesColumn";
			ListSpaces = "ListSpaces";
			ListSpacesColumn = "ListSpacesColumn";
			RowsCount = "RowsCount";
			ColumnCount = "ColumnCount";
			DistanceSide = "DistanceSide";
			DistanceSideRight = "DistanceSideRight";
			Width = "Width";
			DistanceUpper = "DistanceUpper";
			DistanceLower = "DistanceLower";
			BoltDiameter = "BoltDiameter";
			BoltClass = "BoltClass";
			BoltRotated = "BoltRotated";
			Name = "Name";
			Diameter = "Diameter";
			HeadDiag = "HeadDiag";
			HeadHeight = "HeadHeight";
			Key = "Key";
			ThreadPitch = "ThreadPitch";
			SectionEff = "SectionEff";
			NutHeight = "NutHeight";
			CleatThick = "CleatThick";
			TensRes = "TensRes";
			PlastLim = "PlastLim";
			Thickness = "Thickness";

			PlateType = "PlateType";
			CorrosiveCondition = "CorrosiveCondition";
			ShearCaregory = "ShearCaregory";
			EffectiveAreaOfBoltForShear = "EffectiveAreaOfBoltForShear";
			KsCoeff = "KsCoeff";
			FricttionCoeff = "FricttionCoeff";
			PartialSafetyCoeffM0 = "PartialSafetyCoeffM0";
			PartialSafetyCoeffM1 = "PartialSafetyCoeffM1";
			PartialSafetyCoeffM2 = "PartialSafetyCoeffM2";
			PartialSafetyCoeffM3 = "PartialSafetyCoeffM3";
			PartialSafetyCoeffM3ser = "PartialSafetyCoeffM3ser";
			PartialSafetyCoeffM5 = "PartialSafetyCoeffM5";
			PartialSafetyCoeffC = "PartialSafetyCoeffC";
			NadAnex = "NadAnex";
			AnalysisType = "AnalysisType";
			FrameType = "FrameType";

			BeamLength = "BeamLength";
			NBarForce = "NBarForce";
			VBarForce = "VBarForce";
			VBarForceY = "VBarForceY";
			NNodalForce = "NNodalForce";
			VNodalForce = "VNodalForce";
			Moment = "Moment";
			MomentY = "MomentY";
			RTubeEndplateForces = "RTubeEndplateForces";
			RTubeEndplateForcesLeft = "RTubeEndplateForcesLeft";
			CTubeEndplateForces = "CTubeEndplateForces";
			CTubeEndplateForcesLeft = "CTubeEndplateForcesLeft";
			RTubeBaseForces = "RTubeBaseForces";
			CTubeBaseForces = "CTubeBaseForces";
			PlateRotated = "PlateRotated";
			Section = "Section";
			FlangeThickness = "FlangeThickness";
			WebThickness = "WebThickness";
			Radius = "Radius";
			Length = "Length";
			H1 = "H1";
			L1 = "L1";
			Es = "Es";
			IsPresent = "IsPresent";
			IsFalnge = "IsFalnge";
			FlangeWidth = "FlangeWidth";
			StiffenersNumber = "StiffenersNumber";
			EndPlateUpper = "EndPlateUpper";
			EndPlateLower = "EndPlateLower";
			WeldThickStiffLower = "WeldThickStiffLower";
			WeldThickStiffUpper = "WeldThickStiffUpper";
			WeldThickWeb = "WeldThickWeb";
			WeldThickFlange = "WeldThickFlange";
			WeldThickMain = "WeldThickMain";
			WeldThickSecond = "WeldThickSecond";

			Angle = "Angle";

			Beam1Material = "Beam1Material";
			Beam2Material = "Beam2Material";
			PlateMaterial = "PlateMaterial";
			Beam1Section = "Beam1Section";
			Beam2Section = "Beam2Section";

			ToSecondBeam = "ToSecondBeam";
			v_05 = "v_05";
			// string.Empty belongs to System.String, not this class, so reading it here does not
			// depend on any DataStrings field having been set first.
			v_05empty = string.Empty;
			Au = "Au";
			Bu = "Bu";
			Al = "Al";
			Bl = "Bl";
			C = "C";
			L = "L";
			Du = "Du";
			Dl = "Dl";
			LongLegTo = "LongLegTo";
			ToMainBeam = "ToMainBeam";
			ToClipAngelPlate = "ToClipAngelPlate";
			OneSideClip = "OneSideClip";
			TwoSideClip = "TwoSideClip";

			IsMainBeamBolt = "IsMainBeamBolt";
			IsMainBeamWeld = "IsMainBeamWeld";
			IsSecondBeamBolt = "IsSecondBeamBolt";
			IsSecondBeamWeld = "IsSecondBeamWeld";
			IsClipAngel = "IsClipAngel";
			IsPlate = "IsPlate";
			isVisiblePlate = "isVisiblePlate";
			IsPlateOrStiff = "IsPlateOrStiff";
			isVisiblePlateOrStiff = "isVisiblePlateOrStiff";
			isVisiblePlateOrAngel = "isVisiblePlateOrAngel";
			WidthElem = "WidthElem";
			ThickElem = "ThickElem";
			isVisibleClipAngel = "isVisibleClipAngel";

			ClipMaterial = "ClipMaterial";
			ClipSection = "ClipSection";

			IsRibUpper = "IsRibUpper";
			IsRibLower = "IsRibLower";
			IsRibDiagonal = "IsRibDiagonal";
			ExistRibsColumnWeb = "ExistRibsColumnWeb";
			EndPlate = "EndPlate";
			Rib = "Rib";
			StiffenerUpper = "StiffenerUpper";
			StiffenerLower = "StiffenerLower";

			BeamMaterial = "BeamMaterial";
			ColumnMaterial = "ColumnMaterial";
			FundationMaterial = "FundationMaterial";
			GruotMaterial = "GruotMaterial";
			BeamSection = "BeamSection";
			ColumnSection = "ColumnSection";
			IsEndPlate = "IsEndPlate";
			CtxtEPU = "CtxtEPU";
			CtxtEPL = "CtxtEPL";
			EndPlate1 = "EndPlate1";
			EndPlate2 = "EndPlate2";
			ColumnLength = "ColumnLength";
			ColumnRotated = "ColumnRotated";
			IsManualFoot = "IsManualFoot";
			IsManualGruot = "IsManualGruot";
			tubeToRectRound = "tubeToRectRound";

			WeldThickStiffHor = "WeldThickStiffHor";
			WeldThickStiffVer = "WeldThickStiffVer";
			WedgeLength = "WedgeLength";
			WeldThickWedge = "WeldThickWedge";
			CharResistFoot = "CharResistFoot";
			CharResistGrout = "CharResistGrout";
			Gamma = "Gamma";
			FrictCoeffGrout = "FrictCoeffGrout";
			Tg = "Tg";
			ReductCoeffBeta = "ReductCoeffBeta";

			WebStiffeners = "WebStiffeners";
			FlangeStiffeners = "FlangeStiffeners";
			TrapezStiffeners = "TrapezStiffeners";
			AnchorBolts = "AnchorBolts";

			FoundPlate = "FoundPlate";
			IsWedgePresent = "IsWedgePresent";
			IsStiffenersPresent = "IsStiffenersPresent";
			WedgeMaterial = "WedgeMaterial";
			WedgeSection = "WedgeSection";
			BoltMaterial = "BoltMaterial";
			StiffMaterial = "StiffMaterial";
			Eswh = "Eswh";
			Eswu = "Eswu";
			Eswl = "Eswl";
			A = "A";
			Esf1 = "Esf1";
			Esf2 = "Esf2";

			SplicesWeb = "SplicesWeb";
			SplicesFlange = "SplicesFlange";
			IsFlangeSlices = "IsFlangeSlices";
			SplToWeb1 = "SplToWeb1";
			SplToWeb2 = "SplToWeb2";
			SplToFlange1 = "SplToFlange1";
			SplToFlange2 = "SplToFlange2";
			BoltWeb = "BoltWeb";
			BoltFlange = "BoltFlange";
			IsSplaceBolt = "IsSplaceBolt";
			IsSplaceWeld = "IsSplaceWeld";
			IsFlangeBolt = "IsFlangeBolt";
			IsFlangeWeld = "IsFlangeWeld";
			WebSpliceMaterial = "WebSpliceMaterial";
			FlangeSpliceMaterial = "FlangeSpliceMaterial";
			E1 = "E1";
			E2 = "E2";
			E3 = "E3";
			BoltCount = "BoltCount";
			WeldThick = "WeldThick";
			Bolts = "Bolts";

			ColumnUpMaterial = "ColumnUpMaterial";
			ColumnLowMaterial = "ColumnLowMaterial";
			ColumnUpSection = "ColumnUpSection";
			ColumnLowSection = "ColumnLowSection";

			IsRectangular = "IsRectangular";
			IsCircular = "IsCircular";
			ChordMaterial = "ChordMaterial";
			Diag1Material = "Diag1Material";
			Diag2Material = "Diag2Material";
			Diag3Material = "Diag3Material";
			ChordSection = "ChordSection";
			Diag1Section = "Diag1Section";
			Diag2Section = "Diag2Section";
			Diag3Section = "Diag3Section";
			ChordPosition = "ChordPosition";
			Diag1Position = "Diag1Position";
			Diag2Position = "Diag2Position";
			Diag3Position = "Diag3Position";
			Node = "Node";
			e0 = "e0";
			g1 = "g1";
			g2 = "g2";
			g = "g";
			DiagOverlap = "DiagOverlap";
			Q1 = "Q1";
			Q2 = "Q2";
			WeldThickDiag1 = "WeldThickDiag1";
			WeldThickDiag2 = "WeldThickDiag2";
			WeldThickDiag3 = "WeldThickDiag3";
			IsDiag1Exist = "IsDiag1Exist";
			IsDiag2Exist = "IsDiag2Exist";
			IsDiag3Exist = "IsDiag3Exist";
			ExistOverlapDiags12 = "ExistOverlapDiags12";
			ExistEccentricity = "ExistEccentricity";
			ExistSpacing_g = "ExistSpacing_g";
			ExistSpacing_g1 = "ExistSpacing_g1";
			ExistSpacing_g2 = "ExistSpacing_g2";
			IsVerticalPlateExist = "IsVerticalPlateExist";
			IsHorizontalPlateExist = "IsHorizontalPlateExist";
			HorizontalPlateMaterial = "HorizontalPlateMaterial";
			VerticalPlateMaterial = "VerticalPlateMaterial";
			CrossPlateDiag12Material = "CrossPlateDiag12Material";
			CrossPlateDiag13Material = "CrossPlateDiag13Material";
			CrossPlateDiag32Material = "CrossPlateDiag32Material";
			Chord1Forces = "Chord1Forces";
			Chord2Forces = "Chord2Forces";
			Diag1Forces = "Diag1Forces";
			Diag2Forces = "Diag2Forces";
			Diag3Forces = "Diag3Forces";

			Type = "Type";
			CodeParameters = "CodeParameters";

			ApexForces = "ApexForces";
			ApexForcesLeft = "ApexForcesLeft";
			BCFBeamForces = "BCFBeamForces";
			BCFUpForces = "BCFUpForces";
			BCFLowForces = "BCFLowForces";
			ColBaseForces = "ColBaseForces";
			SpliceForces = "SpliceForces";
			SpliceForcesLeft = "SpliceForcesLeft";
			BBClipForces = "BBClipForces";
			BBClipForcesMain = "BBClipForcesMain";
			TubeTrussForces = "TubeTrussForces";
			Materials = "Materials";
			Concretes = "Concretes";
			Sections = "Sections";
			Thicknesses = "Thicknesses";
			BoltDiameterList = "BoltDiameterList";
			BoltClassList = "BoltClassList";
			Value = "Value";

			ErrorStatus = "ErrorStatus";
			H = "H";
			W = "W";
			TF = "TF";
			TW = "TW";

			TmpData = "TmpData";
			SectionList = "SectionList";
			CurrentDlgSection = "CurrentDlgSection";
			ForcesWebFlange = "ForcesWebFlange";
			IsForcesWeb = "IsForcesWeb";
			IsForcesFlange = "IsForcesFlange";

			StiffenersLocation = "StiffenersLocation";
			DoubleHead = "DoubleHead";
			Manual = "Manual";
			// Must stay above the alias that follows: readonly fields start as null, so if the
			// copy ran first, UpdateShearForceForBCFAndApexTruss would keep null instead of the
			// OnlyDiagonalForce value.
			OnlyDiagonalForce = "OnlyDiagonalForce";
			// The mode in which the apex's bar forces give its nodal forces (ApexForces), the one
			// mode that any code writes them in.
			UpdateShearForceForBCFAndApexTruss = OnlyDiagonalForce;
			// The icon keys are the last values set and nothing in the constructor reads them, so
			// their order among themselves is free.
			IconApexStyle = "IconApexStyle";
			IconBCFStyle = "IconBCFStyle";
			IconBBClipStyle = "IconBBClipStyle";
			IconSpliceStyle = "IconSpliceStyle";
			IconColBaseStyle = "IconColBaseStyle";
			IconTubeEndplateStyle = "IconTubeEndplateStyle";
			IconTubeBaseStyle = "IconTubeBaseStyle";
			IconTubeTrussStyle = "IconTubeTrussStyle";
		}
		#endregion
	}
}
