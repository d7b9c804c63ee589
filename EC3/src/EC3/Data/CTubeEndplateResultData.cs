/*
 * A plain container, derived from BaseData, holds the computed results of one check. It groups two
 * profile results, a plate result, a bolt result, and many ResultDouble values for tension,
 * compression, shear, weld and member checks, most of them paired with a copy whose name ends in
 * Low. It computes nothing: other code fills the properties and reads them back, so nothing here
 * ties related values together or enforces an order. Only McRd is created in the constructor, and
 * every other property keeps its type's default until it is assigned.
 */
namespace EC3.Data {
	public class CTubeEndplateResultData : BraveRex.Data.BaseData {
		/// <summary>
		/// The two profile entries are stored separately, and nothing here says which is which, so
		/// the code that fills them and the code that reads them must agree on the order.
		/// </summary>
		public ProfileResultData Profile1 {
			get; 
			set; 
		} 
		public ProfileResultData Profile2 {
			get; 
			set; 
		} 
		public PlateResultData EndPlate {
			get; 
			set; 
		} 
		public BoltResultData Bolts {
			get; 
			set; 
		} 
		public ResultDouble E1 {
			get; 
			set; 
		} 
		public ResultDouble E2 {
			get; 
			set; 
		} 
		/// <summary>
		/// As a plain int, an unset value reads as zero rather than as missing, unlike the
		/// object-typed results.
		/// </summary>
		public int AnchBoltNum {
			get; 
			set; 
		} 
		public ResultDouble A {
			get; 
			set; 
		} 
		public ResultDouble ym0 {
			get; 
			set; 
		} 
		public ResultDouble ym1 {
			get; 
			set; 
		} 
		public ResultDouble ym2 {
			get; 
			set; 
		} 

		public ResultDouble ym3 {
			get; 
			set; 
		} 
		public ResultDouble ym3ser {
			get; 
			set; 
		} 

		/// <summary>
		/// This string is not checked here and stays at its default until some caller assigns it.
		/// </summary>
		public string ForceName {
			get; 
			set; 
		} 
		public ResultDouble N {
			get; 
			set; 
		} 
		public ResultDouble M {
			get; 
			set; 
		} 
		public ResultDouble V {
			get; 
			set; 
		} 
		public ResultDouble FtRd {
			get; 
			set; 
		} 
		public ResultDouble BpRd {
			get; 
			set; 
		} 
		public ResultDouble FT1Rd {
			get; 
			set; 
		} 
		public ResultDouble FT2Rd {
			get; 
			set; 
		} 
		public ResultDouble FT3Rd {
			get; 
			set; 
		} 
		public ResultDouble BoltP1 {
			get; 
			set; 
		} 
		/// <summary>
		/// This is the only property the constructor assigns, so it can be read straight after
		/// construction; its Low counterpart gets no such start value.
		/// </summary>
		public ResultDouble McRd {
			get; 
			set; 
		} 
		/// <summary>
		/// An unset section class reads as zero, and so does SectionClassLow below.
		/// </summary>
		public int SectionClass {
			get; 
			set; 
		} 

		//low
		public ResultDouble FtRdLow {
			get; 
			set; 
		} 
		public ResultDouble BpRdLow {
			get; 
			set; 
		} 
		public ResultDouble FT1RdLow {
			get; 
			set; 
		} 
		public ResultDouble FT2RdLow {
			get; 
			set; 
		} 
		public ResultDouble FT3RdLow {
			get; 
			set; 
		} 
		public ResultDouble BoltP1Low {
			get; 
			set; 
		} 
		public ResultDouble McRdLow {
			get; 
			set; 
		} 
		public int SectionClassLow {
			get; 
			set; 
		} 

		/// <summary>
		/// Each proportion in the tension, compression, shear and weld groups is stored beside the
		/// values it relates to, but this class never derives one from another, so changing one
		/// does not update the others.
		/// </summary>
		public ResultDouble NjRd {
			get; 
			set; 
		} 
		 /// <summary>
		 /// This is the only property in the tension group without a Low counterpart.
		 /// </summary>
		 public TensionCapacityRow TensionCapR {
			get; 
			set; 
		} 
		 public ResultDouble TensionConditionProportion {
			get; 
			set; 
		} 

		//low
		public ResultDouble NjRdLow {
			get; 
			set; 
		} 
		public ResultDouble TensionConditionProportionLow {
			get; 
			set; 
		} 


		/// <summary>
		/// NcRdAdd, further down, is a separate property, so setting one of them leaves the other
		/// unchanged.
		/// </summary>
		public ResultDouble NcRd {
			get; 
			set; 
		} 
		public ResultDouble CompressionConditionProportion {
			get; 
			set; 
		} 
		//low
		public ResultDouble NcRdLow {
			get; 
			set; 
		} 
		public ResultDouble CompressionConditionProportionLow {
			get; 
			set; 
		} 

		public ResultDouble Neff {
			get; 
			set; 
		} 
		public ResultDouble NeffNRdProportion {
			get; 
			set; 
		} 
		//low
		public ResultDouble NeffLow {
			get; 
			set; 
		} 
		public ResultDouble NeffNRdProportionLow {
			get; 
			set; 
		} 

		/// <summary>
		/// The shear group keeps its four values and their proportion side by side, and the same
		/// names appear again below with the Low suffix.
		/// </summary>
		public ResultDouble VjRd {
			get; 
			set; 
		} 
		public ResultDouble FvRd {
			get; 
			set; 
		} 
		public ResultDouble FbRd {
			get; 
			set; 
		} 
		public ResultDouble FvjRd {
			get; 
			set; 
		} 
		public ResultDouble ShearConditionProportion {
			get; 
			set; 
		} 
		//low
		public ResultDouble VjRdLow {
			get; 
			set; 
		} 
		public ResultDouble FvRdLow {
			get; 
			set; 
		} 
		public ResultDouble FbRdLow {
			get; 
			set; 
		} 
		public ResultDouble FvjRdLow {
			get; 
			set; 
		} 
		public ResultDouble ShearConditionProportionLow {
			get; 
			set; 
		} 

		/// <summary>
		/// These weld values have Low twins that are spelt the same apart from the suffix, so each
		/// property has to be renamed together with its twin.
		/// </summary>
		public ResultDouble WAw {
			get;
			set;
		}
		public ResultDouble WAwy {
			get;
			set;
		}
		public ResultDouble WIwy {
			get;
			set;
		}
		public ResultDouble WTperp {
			get;
			set;
		}
		public ResultDouble WTpar {
			get;
			set;
		}
		public ResultDouble WBw {
			get;
			set;
		}
		public ResultDouble WVarSqrt {
			get;
			set;
		}
		public ResultDouble WFuBwYm2 {
			get;
			set;
		}
		public ResultDouble WFuYm2 {
			get;
			set;
		}

		public ResultDouble WeldsConditionProportion1 {
			get;
			set;
		}
		public ResultDouble WeldsConditionProportion2 {
			get;
			set;
		}

		//Low
		public ResultDouble WAwLow {
			get;
			set;
		}
		public ResultDouble WAwyLow {
			get;
			set;
		}
		public ResultDouble WIwyLow {
			get;
			set;
		}
		public ResultDouble WTperpLow {
			get;
			set;
		}
		public ResultDouble WTparLow {
			get;
			set;
		}
		public ResultDouble WBwLow {
			get;
			set;
		}
		public ResultDouble WVarSqrtLow {
			get;
			set;
		}
		public ResultDouble WFuBwYm2Low {
			get;
			set;
		}
		public ResultDouble WFuYm2Low {
			get;
			set;
		}

		public ResultDouble WeldsConditionProportion1Low {
			get;
			set;
		}
		public ResultDouble WeldsConditionProportion2Low {
			get;
			set;
		}

		/// <summary>
		/// The member-check proportions sit next to Sigma and SigmaProportion, which are
		/// independent properties.
		/// </summary>
		public ResultDouble NNtRdProportion {
			get;
			set;
		}
		public ResultDouble NNcRdProportion {
			get;
			set;
		}
		public ResultDouble MMcRdProportion {
			get;
			set;
		}
		public ResultDouble MMcNNxRdProportion {
			get;
			set;
		}
		public ResultDouble VVcRdProportion {
			get;
			set;
		}
		public ResultDouble SigmaProportion {
			get;
			set;
		}
		public ResultDouble Sigma {
			get;
			set;
		}
		public ResultDouble NAProportion {
			get;
			set;
		}
		public ResultDouble MWProportion {
			get;
			set;
		}
		public ResultDouble fyYm2Proportion {
			get;
			set;
		}

		//Low
		public ResultDouble NNtRdProportionLow {
			get;
			set;
		}
		public ResultDouble NNcRdProportionLow {
			get;
			set;
		}
		public ResultDouble MMcRdProportionLow {
			get;
			set;
		}
		public ResultDouble MMcNNxRdProportionLow {
			get;
			set;
		}
		public ResultDouble VVcRdProportionLow {
			get;
			set;
		}
		public ResultDouble SigmaProportionLow {
			get;
			set;
		}
		public ResultDouble SigmaLow {
			get;
			set;
		}
		public ResultDouble NAProportionLow {
			get;
			set;
		}
		public ResultDouble MWProportionLow {
			get;
			set;
		}
		public ResultDouble fyYm2ProportionLow {
			get;
			set;
		}

		/// <summary>
		/// The untyped ArrayList lets any object be added, and it is not created here, so its
		/// contents have to be cast when read.
		/// </summary>
		public System.Collections.ArrayList colWarning{get; set;}

		public ResultDouble NtRd {
            get;
            set;
        }
        public ResultDouble NcRdAdd {
            get;
            set;
        }
        public ResultDouble VcRd {
            get;
            set;
        }
        //low
        public ResultDouble NtRdLow {
            get;
            set;
        }
        public ResultDouble NcRdAddLow {
            get;
            set;
        }
        public ResultDouble VcRdLow {
            get;
            set;
        }

		/// <summary>
		/// Only McRd is set up here, and every other member keeps its default until assigned.
		/// </summary>
		public CTubeEndplateResultData() {
			McRd = new ResultDouble();
		}
	}
}
