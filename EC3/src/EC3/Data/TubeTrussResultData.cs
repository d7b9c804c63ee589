/*
 * Holds the results of one tube truss joint check as a mutable object: byte fields, arrays of
 * ResultDouble ratios and TubeVariable values, single TubeVariable and ResultDouble values, three
 * weld results, member and plate results, boolean switches and a warning list. The constructor
 * fills every array with three new objects and creates each single TubeVariable field, so code
 * writing results can index slots 0 to 2 straight away. The ResultDouble properties, the member
 * and plate results, ForceName and the boolean switches keep their defaults. Reset zeroes only the
 * byte fields, so a reused instance keeps every other value until it is overwritten.
 */
using System;
using BraveRex.Data;
using EC3;
using System.Collections;

namespace EC3.Data
{
	/// <summary>
	/// Everything added here is a public field or auto-property with no checks, so a caller can
	/// assign null or an array of another length in place of the three-slot arrays the constructor
	/// builds.
	/// </summary>
	public class TubeTrussResultData : BaseData
	{
		/// <summary>
		/// These byte fields start at 0 by field default and Reset returns each of them to 0. As
		/// Byte they hold 0 to 255, so adding 1 to 255 in an unchecked context wraps to 0.
		/// </summary>
		public Byte		    nForceBraceFailure;
		public Byte         nMomentBraceFailure;
		public Byte	    	nForceChordFaceFailure;
		public Byte     	nMomentChordFaceFailure;
		public Byte      	nForcePunchingShearFailure;
		public Byte	    	nMomentPunchingShearFailure;
		public Byte	    	nForceChordShearFailure;
        public Byte         nForceChordSideWallBuckling;
        public Byte         nForceChordWebYielding;
        public Byte         nMomentChordWebYielding;
        public Byte         nMomentChordSideWallCrushing;

        /// <summary>
        /// Each ratio array comes from its own call to Ratios with three separate ResultDouble
        /// objects, so writing one slot never changes the same index in another array.
        /// </summary>
        public ResultDouble[] ratMEdMRdBF;
		public ResultDouble[] ratMEdMRdCHFF;       
		public ResultDouble[] ratMEdMRdCHSWC;                   
		public ResultDouble[] ratMEdMRdCHWY;	                
		public ResultDouble[] ratMEdMRdPSF;                                                                                                

        public ResultDouble[] ratN0EdN0Rd;         

        public ResultDouble[] ratNEdNRdBF;
		public ResultDouble[] ratNEdNRdCHFF;
		public ResultDouble[] ratNEdNRdCHS;
		public ResultDouble[] ratNEdNRdCHSWB;
		public ResultDouble[] ratNEdNRdCHWY;       
		public ResultDouble[] ratNEdNRdINT;
		public ResultDouble[] ratNEdNRdMEdMRdBF;
		public ResultDouble[] ratNEdNRdMEdMRdCHFF;
		public ResultDouble[] ratNEdNRdMEdMRdCHWY;
		public ResultDouble[] ratNEdNRdMEdMRdPSF;
		public ResultDouble[] ratNEdNRdPSF;

		public ResultDouble[] ratVEdVplRd;

        /// <summary>
        /// Each TubeVariable array is built by Variables with three elements, so indexes 0 to 2 are
        /// valid on a fresh instance and index 3 throws IndexOutOfRangeException.
        /// </summary>
        public TubeVariable[] MRdBF;        
        public TubeVariable[] MRdCHFF;      
        public TubeVariable[] MRdCHSWC;     
        public TubeVariable[] MRdCHWY;      
        public TubeVariable[] MRdPSF;       
      
        public TubeVariable[] N0Rd;
      
        public TubeVariable[] NRdBF;
        public TubeVariable[] NRdCHFF;
        public TubeVariable[] NRdCHS;
        public TubeVariable[] NRdCHSWB;
        public TubeVariable[] NRdCHWY;
        public TubeVariable[] NRdINT;
        public TubeVariable[] NRdPSF;
        public TubeVariable[] NRdPl;
        public TubeVariable[] NRdShear;
      
        public TubeVariable[] VEd;
        public TubeVariable[] VplRd;

        /// <summary>
        /// Each single value gets its own TubeVariable in the constructor, so none of them is null
        /// on a fresh instance.
        /// </summary>
        public TubeVariable Sigma0Ed;
        public TubeVariable SigmapEd;
        public TubeVariable Beta;
        public TubeVariable gamma;
        public TubeVariable kg;
        public TubeVariable alpha;
        public TubeVariable lambdaOv;
        public TubeVariable np;
        public TubeVariable nVal;

        public TubeVariable[] oIo;        
        public TubeVariable[] X;        
        public TubeVariable[] fb;        
        public TubeVariable[] Lambda;        
        public TubeVariable[] kp;        
        public TubeVariable[] kn;        
        public TubeVariable[] n_;        
        public TubeVariable[] beff;        
        public TubeVariable[] beov;        
        public TubeVariable[] bep;        
        public TubeVariable[] peff;        
        public TubeVariable[] peffs;        
        public TubeVariable[] bw;        
        public TubeVariable[] Av;

        /// <summary>
        /// The constructor creates three TubeBarWeldsResult objects here. The length stays at three
        /// unless the field is replaced.
        /// </summary>
        public TubeBarWeldsResult[] Welds;

        /// <summary>
        /// These switches start as false, and neither the constructor nor Reset sets them.
        /// </summary>
        public bool Is_HorPlate { get; set; }
		public bool Is_VerPlate { get; set; }
		public bool Is_e0 { get; set; }
		public bool Is_g { get; set; }
		public bool Is_g1 { get; set; }
		public bool Is_g2 { get; set; }
		public bool IsDiag1 { get; set; }
		public bool IsDiag2 { get; set; }
		public bool IsDiag3 { get; set; }

		/// <summary>
		/// ForceName starts as null.
		/// </summary>
		public string ForceName { get; set; }

        /// <summary>
        /// Unlike the ratio arrays, these ResultDouble properties are not created in the
        /// constructor. They read null until something assigns them, so code reading them on a
        /// fresh instance must check for null first.
        /// </summary>
        public ResultDouble N01Ed { get; set; }
        public ResultDouble V01Ed { get; set; }
        public ResultDouble M01Ed { get; set; }
        public ResultDouble N02Ed { get; set; }
        public ResultDouble V02Ed { get; set; }
        public ResultDouble M02Ed { get; set; }
        public ResultDouble N1Ed { get; set; }
        public ResultDouble M1Ed { get; set; }
        public ResultDouble N2Ed { get; set; }
        public ResultDouble M2Ed { get; set; }
        public ResultDouble N3Ed { get; set; }
        public ResultDouble M3Ed { get; set; }

        public ResultDouble e0 { get; set; }
        public ResultDouble g1 { get; set; }
        public ResultDouble g2 { get; set; }
        public ResultDouble g { get; set; }
        public ResultDouble aw1 { get; set; }
        public ResultDouble aw2 { get; set; }
        public ResultDouble aw3 { get; set; }
        public ResultDouble gammaM0 { get; set; }
        public ResultDouble gammaM1 { get; set; }
        public ResultDouble gammaM2 { get; set; }
        public ResultDouble gammaM5 { get; set; }

        /// <summary>
        /// Member and plate results also start as null, and Reset leaves them untouched.
        /// </summary>
        public ProfileResultData Chord { get; set; }
        public ProfileResultData Diag1 { get; set; }
        public ProfileResultData Diag2 { get; set; }
        public ProfileResultData Diag3 { get; set; }
        public PlateResultData HorPlate { get; set; }
        public PlateResultData VerPlate { get; set; }

        /// <summary>
        /// The list is an untyped ArrayList, created empty in the constructor, so each element
        /// comes back as object and needs a cast. Reset does not clear it, so on a reused instance
        /// earlier entries stay until the list is cleared.
        /// </summary>
        public ArrayList Warnings { get; set; }
        
        /// <summary>
        /// Every value exists from the start, as the calculation writes into them: the joint-wide
        /// values, three slots per member array (one per diagonal), three weld results (each with
        /// its four welds) and an empty warning list.
        /// </summary>
        public TubeTrussResultData()
        {
            // Each assignment creates an independent object, so the order of these lines carries
            // no dependency.
            Sigma0Ed = new TubeVariable();
            SigmapEd = new TubeVariable();
            Beta = new TubeVariable();
            gamma = new TubeVariable();
            kg = new TubeVariable();
            alpha = new TubeVariable();
            lambdaOv = new TubeVariable();
            np = new TubeVariable();
            nVal = new TubeVariable();
            // Each call to Variables returns a new array of new objects, so no two fields share an
            // array or an element.
            MRdBF = Variables();
            MRdCHFF = Variables();
            MRdCHSWC = Variables();
            MRdCHWY = Variables();
            MRdPSF = Variables();
            N0Rd = Variables();
            NRdBF = Variables();
            NRdCHFF = Variables();
            NRdCHS = Variables();
            NRdCHSWB = Variables();
            NRdCHWY = Variables();
            NRdINT = Variables();
            NRdPSF = Variables();
            NRdPl = Variables();
            NRdShear = Variables();
            VEd = Variables();
            VplRd = Variables();
            oIo = Variables();
            X = Variables();
            fb = Variables();
            Lambda = Variables();
            kp = Variables();
            kn = Variables();
            n_ = Variables();
            beff = Variables();
            beov = Variables();
            bep = Variables();
            peff = Variables();
            peffs = Variables();
            bw = Variables();
            Av = Variables();
            // Ratios works the same way for ResultDouble, so each ratio array is distinct from
            // every other one.
            ratMEdMRdBF = Ratios();
            ratMEdMRdCHFF = Ratios();
            ratMEdMRdCHSWC = Ratios();
            ratMEdMRdCHWY = Ratios();
            ratMEdMRdPSF = Ratios();
            ratN0EdN0Rd = Ratios();
            ratNEdNRdBF = Ratios();
            ratNEdNRdCHFF = Ratios();
            ratNEdNRdCHS = Ratios();
            ratNEdNRdCHSWB = Ratios();
            ratNEdNRdCHWY = Ratios();
            ratNEdNRdINT = Ratios();
            ratNEdNRdMEdMRdBF = Ratios();
            ratNEdNRdMEdMRdCHFF = Ratios();
            ratNEdNRdMEdMRdCHWY = Ratios();
            ratNEdNRdMEdMRdPSF = Ratios();
            ratNEdNRdPSF = Ratios();
            ratVEdVplRd = Ratios();
            Welds = new TubeBarWeldsResult[] { new TubeBarWeldsResult(), new TubeBarWeldsResult(), new TubeBarWeldsResult() };
            Warnings = new ArrayList();
        }

        /// <summary>
        /// Every TubeVariable array field is built here, so changing the element count changes the
        /// valid index range of all of them at once.
        /// </summary>
        private static TubeVariable[] Variables()
        {
            return new TubeVariable[] { new TubeVariable(), new TubeVariable(), new TubeVariable() };
        }

        /// <summary>
        /// Ratios mirrors Variables, so the ratio arrays have the same length as the value arrays
        /// and both kinds accept the same index range.
        /// </summary>
        private static ResultDouble[] Ratios()
        {
            return new ResultDouble[] { new ResultDouble(), new ResultDouble(), new ResultDouble() };
        }

        /// <summary>
        /// Resets all failure flags to zero.
        /// </summary>
        public void Reset()
		{
			// Only the eleven byte fields are cleared here. Arrays, single values, welds,
			// properties and Warnings keep whatever the last run wrote.
			nForceBraceFailure = 0;
			nMomentBraceFailure = 0;
			nForceChordFaceFailure = 0;
			nMomentChordFaceFailure = 0;
			nForcePunchingShearFailure = 0;
			nMomentPunchingShearFailure = 0;
			nForceChordShearFailure = 0;
			nForceChordSideWallBuckling = 0;
			nForceChordWebYielding = 0;
			nMomentChordWebYielding = 0;
			nMomentChordSideWallCrushing = 0;
		}
	}
}
