namespace EC3.Calc.CalcHelper {
	using System.Collections.Generic;
	using System.Xml.Serialization;

	//Ec3计算类
	internal class CalcHelperColBase : CalcHelperBase<CalcHelperInputColBase> {
		public CalcHelperColBase(CalcHelperInputColBase input) : base(input)
		{
		}

		ResultWelding resultWelding;

		/// <summary>
		/// Lays out the anchor bolts' rows and their T-stub groups for bending about the major axis
		/// (pull: the rows on the tension side) and about the minor axis (compress), filling the
		/// lists the getters hand out, and works out the column's welds to the plate.
		/// </summary>
		public void Calculate()
		{
			pullBoltRows = FillBaseBoltsListTable(input.Profile, input.Plate, input.Forces, input.AnchorBolt, input.Welding, input.Shiftting, input.ColBaseStiffeners);
			pullGroupData = pullBoltRows == null ? new List<GroupCalcData>() : FillBaseTensionCapacityOfRows(pullBoltRows, input.Forces, input.AnchorBolt, input.Profile, input.Plate, input.CodeParameters);
			compressBoltRows = FillBaseBoltsListTable(input.Profile, input.Plate, input.Forces, input.AnchorBolt, input.Welding, input.Shiftting, input.ColBaseStiffeners, true);
			compressGroupData = compressBoltRows == null ? new List<GroupCalcData>() : FillBaseTensionCapacityOfRows(compressBoltRows, input.Forces, input.AnchorBolt, input.Profile, input.Plate, input.CodeParameters);
			resultWelding = WeldingCalc(input.Profile, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.ColBaseStiffeners);
		}

		/// <summary>
		/// 承压外力群计算数据
		/// </summary>
		List<BoltRowData> compressBoltRows;

		/// <summary>
		/// 受拉外力群计算数据
		/// </summary>
		List<BoltRowData> pullBoltRows;

		/// <summary>
		/// 承压外力群计算数据
		/// </summary>
		List<GroupCalcData> compressGroupData;

		/// <summary>
		/// 受拉外力群计算数据
		/// </summary>
		List<GroupCalcData> pullGroupData;

		/// <summary>
		/// The getters return the stored lists themselves, so a caller that changes one changes
		/// this helper's data. Each is null until assigned.
		/// </summary>
		public ResultWelding GetResultWelding() {
			return resultWelding;
		}

		/// <summary>
		/// 承压外力群计算数据
		/// </summary>
		public List<BoltRowData> GetcompressBoltRows()
		{
			return this.compressBoltRows;
		}

		/// <summary>
		/// 受拉外力群计算数据
		/// </summary>
		public List<BoltRowData> GetpullBoltRows()
		{
			return this.pullBoltRows;
		}

		/// <summary>
		/// 承压外力群计算数据
		/// </summary>
		public List<GroupCalcData> GetcompressGroupData()
		{
			return this.compressGroupData;
		}

		/// <summary>
		/// 受拉外力群计算数据
		/// </summary>
		public List<GroupCalcData> GetpullGroupData()
		{
			return this.pullGroupData;
		}

		/// <summary>
		/// The T-stub groups of the rows on the tension side of the column's axis alone (the side
		/// the layout begins with: a row there lies farther from the other flange's middle, Hj,
		/// than the axis, (h - tf) / 2), grouped as all the rows are; their resistance is that
		/// side's FT,Rd in bending (EN 1993-1-8, 6.2.8.3 and table 6.7).
		/// </summary>
		public List<GroupCalcData> GetpullSideGroupData()
		{
			return FillBaseTensionCapacityOfRows(pullBoltRows.FindAll(row => row.Hj > (input.Profile.H - input.Profile.Tf) / 2), input.Forces, input.AnchorBolt, input.Profile, input.Plate, input.CodeParameters);
		}
	}
}
