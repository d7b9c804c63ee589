using System.Collections;

using BraveRex.Data;

namespace EC3.Data
{
	/// <summary>
	/// Result holder for one beam-to-beam clip connection. It only stores values and computes
	/// nothing, so each field is correct only if the calculation fills it. Members ending in _m
	/// belong to the main-beam bolts or welds, and members ending in _s belong to the
	/// secondary-beam ones.
	/// </summary>
	public class BBClipResultData : BaseData
	{		
		/// <summary>
		/// 主梁
		/// </summary>
		public ProfileResultData MainBeam { get; set; }

		/// <summary>
		/// 次梁
		/// </summary>
		public ProfileResultData SecondBeam { get; set; }

		/// <summary>
		/// 角钢
		/// </summary>
		public ProfileResultData Angle { get; set; }

		/// <summary>
		/// 板
		/// </summary>
		public PlateResultData FinPlate { get; set; }

		/// <summary>
		/// 与主梁的连接形式
		/// </summary>
		public ConectType MBeamConType { get; set; }

		/// <summary>
		/// 与次梁的连接形式
		/// </summary>
		public ConectType SBeamConType { get; set; }

		/// <summary>
		/// 高强螺栓端板连接长短伸臂
		/// </summary>
		public LongLeg LongLegTo { get; set; }

		/// <summary>
		/// 双侧加板
		/// </summary>
		public bool TwoSideClip { get; set; }        

		/// <summary>
		/// 主梁螺栓
		/// </summary>
		public BoltResultData MainBolt { get; set; }

		/// <summary>
		/// 次梁螺栓
		/// </summary>
		public BoltResultData SecondBolt { get; set; }

		/// <summary>
		/// 主梁上螺栓数目
		/// </summary>
        public int MainBoltCount { get; set; }

		/// <summary>
		/// 次梁上螺栓数目
		/// </summary>
        public int SecondBoltCount { get; set; }

		/// <summary>
		/// 主梁螺栓抗拉强度
		/// </summary>
		public ResultDouble MBoltd2u { get; set; }

		/// <summary>
		/// 主梁螺栓抗压强度
		/// </summary>
		public ResultDouble MBoltd2l { get; set; }

		/// <summary>
		/// 次梁螺栓抗拉强度
		/// </summary>
		public ResultDouble SBoltd2u { get; set; }
		
		/// <summary>
		/// 次梁螺栓抗压强度
		/// </summary>
		public ResultDouble SBoltd2l { get; set; }

		/// <summary>
		/// 剪力
		/// </summary>
		public ResultDouble As { get; set; }

		/// <summary>
		/// 轴力
		/// </summary>
		public ResultDouble Am { get; set; }

		/// <summary>
		/// 主梁螺栓孔距主梁边缘距离
		/// </summary>
		public ResultDouble ym0 { get; set; }

		/// <summary>
		/// 端板或节点板螺栓孔距主梁边缘距离
		/// </summary>
		public ResultDouble ym1 { get; set; }

		/// <summary>
		/// 端板或节点板螺栓孔距外侧螺栓孔边距离
		/// </summary>
		public ResultDouble ym2 { get; set; }

		/// <summary>
		/// 端板或节点板螺栓孔距边缘距离
		/// </summary>
		public ResultDouble ym3 { get; set; }

		/// <summary>
		/// 端板或节点板第二排螺栓孔距边缘距离
		/// </summary>
		public ResultDouble ym3ser { get; set; }

		/// <summary>
		/// 梁支座类型
		/// </summary>
        public string ForceName { get; set; }

		/// <summary>
		/// 轴压
		/// </summary>
		public ResultDouble N { get; set; }

		/// <summary>
		/// 弯矩
		/// </summary>
		public ResultDouble M { get; set; }

		/// <summary>
		/// 剪力
		/// </summary>
		public ResultDouble V { get; set; }

		//************* SREC一级螺栓承载力结果 begin ***************//

		/// <summary>
		/// 螺栓采用弯矩初始值
		/// </summary>
		public ResultDouble Bw { get; set; }
		/// <summary>
		/// Main-beam bolt tension resistance. It is used with the other _m values in the
		/// single-bolt and combined checks.
		/// </summary>
		public ResultDouble FtRd_m { get; set; }
		/// <summary>
		/// Main-beam bolt shear resistance.
		/// </summary>
		public ResultDouble FvRd_m { get; set; }

		/// <summary>
		/// 锚栓抗剪承载应力值
		/// </summary>
		public ResultDouble Fvb1xRd_m { get; set; }

		/// <summary>
		/// 锚栓抗剪承载应力值
		/// </summary>
		public ResultDouble Fvb1zRd_m { get; set; }

		/// <summary>
		/// 螺栓抗剪承载应力值
		/// </summary>
		public ResultDouble Fvb2xRd_m { get; set; }

		/// <summary>
		/// 螺栓抗剪承载应力值
		/// </summary>
		public ResultDouble Fvb2zRd_m { get; set; }

		/// <summary>
		/// 梁前端到第一排螺栓孔的距离
		/// </summary>
		public ResultDouble e_ms { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble M0_m { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble FMx_m { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble FMz_m { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble Fvz_m { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble Fx_m { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble Fz_m { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble FxRd_m { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble FzRd_m { get; set; }

		/// <summary>
		/// 螺栓抗拔承载条件值
		/// </summary>
		public ResultDouble SingleBoltXProportionMBolt { get; set; }

		/// <summary>
		/// 螺栓抗拔承载条件值
		/// </summary>
		public ResultDouble SingleBoltZProportionMBolt { get; set; }

		/// <summary>
		/// 梁前端到第一排螺栓孔的距离
		/// </summary>
		public ResultDouble e_mt { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
        public ResultDouble M0t_m { get; set; }

		/// <summary>
		/// 基础所有螺栓Y向抗拉承载力
		/// </summary>
        public ResultDouble Ft_m { get; set; }

		/// <summary>
		/// 关键显示，简单弯拉条件下螺栓的承载情况
		/// </summary>
        public ResultDouble TensionConditionProportionMBolt { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
        public ResultDouble Fv_m { get; set; }

		/// <summary>
		/// 关键显示，拉剪耦合条件下螺栓的承载情况
		/// </summary>
        public ResultDouble SimultaneousConditionProportionMBolt { get; set; }

		//************* SREC一级螺栓承载力结果 end ***************//

		//************* SREC二级螺栓承载力结果 begin ***************//

		public ResultDouble FtRd_s { get; set; }

		/// <summary>
		/// Secondary-beam bolt shear resistance. It matches FvRd_m on the main-beam side.
		/// </summary>
		public ResultDouble FvRd_s { get; set; }

		/// <summary>
		/// 锚栓抗剪承载应力值
		/// </summary>
		public ResultDouble Fvb1xRd_s { get; set; }

		/// <summary>
		/// 锚栓抗剪承载应力值
		/// </summary>
		public ResultDouble Fvb1zRd_s { get; set; }

		/// <summary>
		/// 螺栓抗剪承载应力值
		/// </summary>
		public ResultDouble Fvb2xRd_s { get; set; }

		/// <summary>
		/// 螺栓抗剪承载应力值
		/// </summary>
		public ResultDouble Fvb2zRd_s { get; set; }

		/// <summary>
		/// 梁前端到第一排螺栓孔的距离
		/// </summary>
		public ResultDouble e_ss { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble M0_s { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble FMx_s { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble FMz_s { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble Fvz_s { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble Fx_s { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble Fz_s { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble FxRd_s { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
		public ResultDouble FzRd_s { get; set; }

		/// <summary>
		/// 螺栓抗拔承载条件值
		/// </summary>
		public ResultDouble SingleBoltXProportionSBolt { get; set; }

		/// <summary>
		/// 螺栓抗拔承载条件值
		/// </summary>
		public ResultDouble SingleBoltZProportionSBolt { get; set; }

		/// <summary>
		/// 梁前端到第一排螺栓孔的距离
		/// </summary>
		public ResultDouble e_st { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
        public ResultDouble M0t_s { get; set; }

		/// <summary>
		/// 基础所有螺栓Y向抗拉承载力
		/// </summary>
        public ResultDouble Ft_s { get; set; }

		/// <summary>
		/// 关键显示，简单弯拉条件下螺栓的承载情况
		/// </summary>
        public ResultDouble TensionConditionProportionSBolt { get; set; }

		/// <summary>
		/// 等效初始值
		/// </summary>
        public ResultDouble Fv_s { get; set; }

		/// <summary>
		/// 关键显示，拉剪耦合条件下螺栓的承载情况
		/// </summary>
        public ResultDouble SimultaneousConditionProportionSBolt { get; set; }

		//************* SREC二级螺栓承载力结果 end ******************//

		//************* SREC角钢计算结果Begin ***************//

		public ResultDouble Ant_a { get; set; }

		/// <summary>
		/// Net area in shear of the angle for block tearing. It pairs with Ant_a.
		/// </summary>
		public ResultDouble Anv_a { get; set; }

		/// <summary>
		/// Block tearing resistance of the angle, computed from Ant_a and Anv_a.
		/// </summary>
		public ResultDouble VeffRd_a { get; set; }

        /// <summary>
        /// Utilisation ratio of the angle block tearing check.
        /// </summary>
        public ResultDouble AngleBlockTreadCondition { get; set; }

		//************* SREC角钢计算结果End ***************//

		//************* SREC梁腹板1计算结果Begin ***************//

		public ResultDouble Ant_b { get; set; }

		/// <summary>
		/// Net area in shear of the beam web for block tearing. It pairs with Ant_b.
		/// </summary>
		public ResultDouble Anv_b { get; set; }

		/// <summary>
		/// Block tearing resistance of the first beam web.
		/// </summary>
		public ResultDouble VeffRd_b { get; set; }

		/// <summary>
		/// Utilisation ratio of the first beam web block tearing check.
		/// </summary>
		public ResultDouble BeamBlockTreadCondition { get; set; }

		//************* SREC梁腹板1计算结果End ***************//

		//************* SREC梁腹板2计算结果Begin ***************//

		public ResultDouble Ant_am { get; set; }

		/// <summary>
		/// Net area in shear where the angle meets the main beam.
		/// </summary>
		public ResultDouble Anv_am { get; set; }

		/// <summary>
		/// Block tearing resistance where the angle meets the main beam.
		/// </summary>
		public ResultDouble VeffRd_am { get; set; }

		/// <summary>
		/// Utilisation ratio of the block tearing check where the angle meets the main beam.
		/// </summary>
		public ResultDouble AngleToMainBlockTreadCondition { get; set; }

		//************* SREC梁腹板2计算结果End ***************//

		//************* SREC一级焊缝结果Begin ***************//

		public ResultDouble Aw_m { get; set; }

		/// <summary>
		/// Weld group area in the x direction on the main-beam side.
		/// </summary>
		public ResultDouble Awx_m { get; set; }

		/// <summary>
		/// Weld group area in the z direction on the main-beam side.
		/// </summary>
		public ResultDouble Awz_m { get; set; }

		/// <summary>
		/// Weld group lengths and the lever arm used for the main-beam welds.
		/// </summary>
		public ResultDouble lx_m { get; set; }

		public ResultDouble ly_m { get; set; }

		public ResultDouble lo_m { get; set; }

		/// <summary>
		/// This value has no counterpart in the secondary group below.
		/// </summary>
		public ResultDouble q_m { get; set; }

        /// <summary>
        /// Weld stress components on the main-beam side from moment and shear.
        /// </summary>
        public ResultDouble Tmx_m { get; set; }
        
		public ResultDouble Tmz_m { get; set; }

		public ResultDouble Tvz_m { get; set; }

		/// <summary>
		/// Combined weld stress. It is compared with the limits held in the next fields.
		/// </summary>
		public ResultDouble WVarSqrt_m { get; set; }

		public ResultDouble WFuBwYm2_m { get; set; }

		/// <summary>
		/// This second limit exists only on the main-beam side and feeds
		/// WeldsConditionProportion2M.
		/// </summary>
		public ResultDouble WFuYm2_m { get; set; }

		/// <summary>
		/// Utilisation ratio of the main-beam weld checks. There are two ratios here, but the
		/// secondary side has only one.
		/// </summary>
		public ResultDouble WeldsConditionProportion1M { get; set; }

		public ResultDouble WeldsConditionProportion2M { get; set; }

		//************* SREC一级焊缝结果End ***************//

		//************* SREC二级焊缝结果Begin ***************//

		public ResultDouble Aw_s { get; set; }

		/// <summary>
		/// Weld group area in the x direction on the secondary-beam side.
		/// </summary>
		public ResultDouble Awx_s { get; set; }

		/// <summary>
		/// Weld group area in the z direction on the secondary-beam side.
		/// </summary>
		public ResultDouble Awz_s { get; set; }

		/// <summary>
		/// Weld group lengths and the lever arm used for the secondary-beam welds.
		/// </summary>
		public ResultDouble lx_s { get; set; }

		public ResultDouble ly_s { get; set; }

		public ResultDouble lo_s { get; set; }

		/// <summary>
		/// Weld stress components on the secondary-beam side from moment and shear.
		/// </summary>
		public ResultDouble Tmx_s { get; set; }

		public ResultDouble Tmz_s { get; set; }

		public ResultDouble Tvz_s { get; set; }

		/// <summary>
		/// Combined weld stress on the secondary-beam side.
		/// </summary>
		public ResultDouble WVarSqrt_s { get; set; }

		/// <summary>
		/// Weld stress limit on the secondary-beam side.
		/// </summary>
		public ResultDouble WFuBwYm2_s { get; set; }

		/// <summary>
		/// This is the only weld utilisation ratio kept for the secondary-beam side.
		/// </summary>
		public ResultDouble WeldsConditionProportion1S { get; set; }

		//************* SREC二级焊缝结果End ***************//

        /// <summary>
        /// 警告信息
        /// </summary>
        public ArrayList colWarning { get; set; }

		/// <summary>
		/// 带角钢
		/// </summary>
		public bool IsAngle { get; set; }

		/// <summary>
		/// 角钢上的螺栓承拉力
		/// </summary>
		public ResultDouble An { get; set; }

		/// <summary>
		/// 主梁上螺栓承拉力
		/// </summary>
		public ResultDouble Zn { get; set; }

		/// <summary>
		/// 角钢上螺栓抗拉承载力
		/// </summary>
		public ResultDouble ln { get; set; }

		/// <summary>
		/// 梁腹板上螺栓抗拉承载力
		/// </summary>
		public ResultDouble Weln { get; set; }

		/// <summary>
		/// 角钢净截面面积
		/// </summary>
		public ResultDouble Avn { get; set; }

		/// <summary>
		/// 主梁受剪
		/// </summary>
		public ResultDouble VEd { get; set; }

		/// <summary>
		/// 主梁螺栓抗剪承载力
		/// </summary>
		public ResultDouble VnplRd { get; set; }

		/// <summary>
		/// 初始值
		/// </summary>
		public ResultDouble MEd { get; set; }

		/// <summary>
		/// 主梁初始值
		/// </summary>
		public ResultDouble MnelRd { get; set; }

		/// <summary>
		/// 梁腹板上螺栓纯拉条件
		/// </summary>
		public ResultDouble NNRdbProportion { get; set; }

		/// <summary>
		/// 梁腹板上螺栓纯剪条件
		/// </summary>
		public ResultDouble VVRdbProportion { get; set; }

		/// <summary>
		/// 角钢上螺栓纯拉条件
		/// </summary>
		public ResultDouble NNRdaProportion { get; set; }
        
		/// <summary>
		/// 角钢上螺栓纯剪条件
		/// </summary>
		public ResultDouble VVRdaProportion { get; set; }

		/// <summary>
		/// 是否是节点板
		/// </summary>
		public bool IsPlate { get; set; }

		/// <summary>
		/// 是否是加劲板
		/// </summary>
		public bool IsStiff { get; set; }

		/// <summary>
		/// Only the flags, the plate result and the angle and plate check values below get objects
		/// here. Every other ResultDouble, the profile and bolt results and colWarning stay null
		/// until a calculation assigns them, so readers must null-check them or set them first.
		/// </summary>
		public BBClipResultData()
		{
			// IsAngle, IsPlate and IsStiff all start false. A calculation must set the one that
			// matches the chosen clip type.
			IsAngle = false;
			IsPlate = false;
			IsStiff = false;
			// These values belong to the angle and plate checks. They are created empty so that a
			// report can read them even when that check branch did not run.
			An = new ResultDouble();
			Zn = new ResultDouble();
			ln = new ResultDouble();
			Weln = new ResultDouble();
			Avn = new ResultDouble();
			VEd = new ResultDouble();
			VnplRd = new ResultDouble();
			MEd = new ResultDouble();
			MnelRd = new ResultDouble();
			NNRdbProportion = new ResultDouble();
			VVRdbProportion = new ResultDouble();
			NNRdaProportion = new ResultDouble();
			VVRdaProportion = new ResultDouble();
			// FinPlate always exists after construction, even when IsPlate is false, so its
			// presence does not show that a plate connection was checked.
			FinPlate = new PlateResultData();
			// A new result describes a one-sided clip until TwoSideClip is set.
			TwoSideClip = false;
		}
	}		
}
