/*
 * Declares private value-type records for the RTubeBaseCalc partial class: numbered doubles and
 * flags for results, plus section, value, factor, parameter, member, force and check sets. As
 * private nested structs they are reachable only from code inside RTubeBaseCalc, including its
 * other partial parts. Each is copied whole on assignment or when passed by value, and a default
 * instance holds zeros and false throughout.
 */
namespace EC3.Calc
{
	public partial class RTubeBaseCalc : BaseCalc
	{
		/// <summary>
		/// Thirteen doubles paired with thirteen booleans; in a default instance every flag is
		/// false, so an unset flag reads the same as a cleared one.
		/// </summary>
		private struct ResultData
		{
			public double Value1;

			public double Value2;

			public double Value3;

			public double Value4;

			public double Value5;

			public double Value6;

			public double Value7;

			public double Value8;

			public double Value9;

			public double Value10;

			public double Value11;

			public double Value12;

			public double Value13;

			public bool Flag1;

			public bool Flag2;

			public bool Flag3;

			public bool Flag4;

			public bool Flag5;

			public bool Flag6;

			public bool Flag7;

			public bool Flag8;

			public bool Flag9;

			public bool Flag10;

			public bool Flag11;

			public bool Flag12;

			public bool Flag13;
		}

		private struct SectionData
		{
			/// <summary>
			/// CommonA and CommonB also appear in ValueData but in the opposite order, so any
			/// copying between the two structs must match fields by name, not position.
			/// </summary>
			public double CommonA;

			public double CommonB;

			public double Value3;

			public double Value4;

			public double Value5;

			public double Value6;

			public double Value7;

			public double Value8;

			public double Value9;

			public double Value10;
		}

		private struct ValueData
		{
			public double Value1;

			public double Value2;

			public double Value3;

			public double CommonB;

			public double CommonA;

			public double Value6;

			public double Value7;

			public double Value8;

			public double Value9;

			public double Value10;

			public double Value11;

			public double Value12;

			public double Value13;

			public double Value14;

			public double Value15;

			public double Value16;

			public double Value17;

			public double Value18;

			public double Value19;

			public double Value20;

			public double Value21;

			public double Value22;

			public double Value23;

			public double CommonD;

			public double Value25;
		}

		/// <summary>
		/// The single field shares its name with MemberData.CommonE.
		/// </summary>
		private struct FactorData
		{
			public double CommonE;
		}

		private struct ParameterData
		{
			public double Value1;

			public double Value2;

			public double Value3;

			public double Value4;

			public double Value5;

			public double Value6;

			public double Value7;

			public double Value8;

			public double Value9;

			public double Value10;

			public double Value11;

			public double Value12;

			public double Value13;

			public double Value14;

			public double Value15;

			/// <summary>
			/// A byte, so Code ranges from 0 to 255 and is zero in a default ParameterData.
			/// </summary>
			public byte Code;
		}

		private struct MemberData
		{
			/// <summary>
			/// Held by value: editing a local copy of Section leaves the MemberData unchanged
			/// unless the copy is assigned back.
			/// </summary>
			public SectionData Section;

			public double Value2;

			public double CommonC;

			public double Value4;

			public double Value5;

			public double Value6;

			public double Value7;

			public double Value8;

			public double Value9;

			public double Value10;

			public double Value11;

			public double CommonE;

			public double Value13;
		}

		/// <summary>
		/// Five doubles, all zero until assigned.
		/// </summary>
		private struct ForceData
		{
			public double Value1;

			public double Value2;

			public double Value3;

			public double Value4;

			public double Value5;
		}

		private struct CheckData
		{
			public double Value1;

			public double Value2;

			public double Value3;

			public double Value4;

			public double Value5;

			public double Value6;

			/// <summary>
			/// CommonC and CommonD share names with MemberData.CommonC and ValueData.CommonD.
			/// </summary>
			public double CommonC;

			public double CommonD;

			public double Value9;

			public double Value10;

			public double Value11;

			public double Value12;

			public double Value13;

			public double Value14;

			public double Value15;

			public double Value16;

			public double Value17;

			public double Value18;

			public double Value19;

			public double Value20;

			public double Value21;

			public double Value22;

			public double Value23;

			public double Value24;

			public double Value25;

			public double Value26;

			public double Value27;

			public double Value28;

			public double Value29;

			public double Value30;
		}
	}
}
