/*
 * Holds one issue's design inputs, with a force set, a load-case list and a ratio value plus flag
 * for every connection type, all kept side by side. CurrentForce and CurrentCases read the
 * inherited Element's Type and hand back the matching stored object, so callers work only with the
 * current type while the others keep their values. The constructor creates every force set, case
 * list, the result object and the report manager, so none of them starts out null. Report text and
 * preview calls go straight to the report manager with this issue as the argument.
 */
using System.Windows.Controls;
using System.Xml.Serialization;
using BraveRex.Data;
using EC3.Reports;
using BraveRex.Reporting;

namespace EC3.Data
{
	/// <summary>
	/// The class passes itself as the last type argument of IssueBase, alongside the project,
	/// general and element data types.
	/// </summary>
	public class IssueData : IssueBase<ProjectData, GeneralData, ElementData, IssueData>
	{

		/// <summary>
		/// Kept private with no property, so XmlSerializer does not write it; every replacer and
		/// preview call goes through it and needs it non-null.
		/// </summary>
		private ReportManager m_ReportManager;
		/// <summary>
		/// Created in the constructor with a reference back to this issue, and written out through
		/// the public ResultData property.
		/// </summary>
		private ResultData m_ResultData;



		/// <summary>
		/// One force object per connection type. Changing Element.Type only changes which one
		/// CurrentForce returns; the values in the others stay.
		/// </summary>
		private ApexForces m_ApexForces;
		private BCFForces m_BCFForces;
		private ColBaseForces m_ColBaseForces;
		private SpliceForces m_SpliceForces;
		private BBClipForces m_BBClipForces;
		private RTubeEndplateForces m_RTubeEndplateForces;
		private CTubeEndplateForces m_CTubeEndplateForces;
		private RTubeBaseForces m_RTubeBaseForces;
		private CTubeBaseForces m_CTubeBaseForces;
		private TubeTrussForces m_TubeTrussForces;

		/// <summary>
		/// One case list per connection type, exposed below for serialization; CurrentCases returns
		/// only some of them.
		/// </summary>
		private ApexLoadCasesList m_ApexLoadCasesList;
		private BCFLoadCasesList m_BCFCasesList;
		private BBClipLoadCasesList m_BBClipCasesList;
		private SpliceLoadCasesList m_SpliceLoadCasesList;
		private ColBaseLoadCasesList m_ColBaseLoadCasesList;
		private RTubeBaseLoadCasesList m_RTubeBaseCasesList;
		private CTubeBaseLoadCasesList m_CTubeBaseCasesList;
		private RTubeEndPlateLoadCasesList m_RTubeEndplateCasesList;
		private CTubeEndPlateLoadCasesList m_CTubeEndplateCasesList;
		private TubeTrussLoadCasesList m_TubeTrussCasesList;
		public ResultData ResultData
		{
			get { return m_ResultData; }
			set { m_ResultData = value; }
		}
		/// <summary>
		/// Marked XmlIgnore because it only selects one of the force objects, which are already
		/// written through their own properties.
		/// </summary>
		[XmlIgnore]
		public ForceData CurrentForce
		{
			get
			{
				// Maps each of the ten listed connection types to its own force field.
				switch (Element.Type)
				{
					case ConnectionType.Apex:
						return m_ApexForces;
					case ConnectionType.BCF:
						return m_BCFForces;
					case ConnectionType.ColBase:
						return m_ColBaseForces;
					case ConnectionType.Splice:
						return m_SpliceForces;
					case ConnectionType.BBClip:
						return m_BBClipForces;
					case ConnectionType.RTubeEndplate:
						return m_RTubeEndplateForces;
					case ConnectionType.CTubeEndplate:
						return m_CTubeEndplateForces;
					case ConnectionType.RTubeBase:
						return m_RTubeBaseForces;
					case ConnectionType.CTubeBase:
						return m_CTubeBaseForces;
					case ConnectionType.TubeTruss:
						return m_TubeTrussForces;
				}
				// For a Type not listed above, reading this getter empties ApexCases' items before
				// returning the apex forces, so the read changes stored data.
				ApexCases.Cases.Items.Clear();
				return m_ApexForces;
			}
		}
		/// <summary>
		/// Also XmlIgnore, as it returns one of the lists that are already written through their
		/// own properties.
		/// </summary>
		[XmlIgnore]
		public ILoadCasesList CurrentCases
		{
			get
			{
				switch (Element.Type)
				{
					// BBClip, Splice and ColBase all share the ColBase list. For example, with
					// Element.Type set to Splice, edits made through CurrentCases land in
					// ColBaseCases and SpliceCases stays unchanged.
					case ConnectionType.BBClip:
					case ConnectionType.Splice:
					case ConnectionType.ColBase:
						return m_ColBaseLoadCasesList;
					case ConnectionType.RTubeEndplate:
						return m_RTubeEndplateCasesList;
					case ConnectionType.CTubeEndplate:
						return m_CTubeEndplateCasesList;
					case ConnectionType.RTubeBase:
						return m_RTubeBaseCasesList;
					case ConnectionType.CTubeBase:
						return m_CTubeBaseCasesList;
				}
				// Apex, BCF, TubeTruss and any unlisted type also fall back to the ColBase list.
				return m_ColBaseLoadCasesList;
			}

		}
		/// <summary>
		/// Public setters let deserialization or callers swap an instance; CurrentForce reads the
		/// backing fields, so it returns the new object.
		/// </summary>
		public ApexForces ApexForces { get { return m_ApexForces; } set { m_ApexForces = value; } }
		public BCFForces BCFForces { get { return m_BCFForces; } set { m_BCFForces = value; } }
		public ColBaseForces ColBaseForces { get { return m_ColBaseForces; } set { m_ColBaseForces = value; } }
		public SpliceForces SpliceForces { get { return m_SpliceForces; } set { m_SpliceForces = value; } }
		public BBClipForces BBClipForces { get { return m_BBClipForces; } set { m_BBClipForces = value; } }
		public RTubeEndplateForces RTubeEndplateForces { get { return m_RTubeEndplateForces; } set { m_RTubeEndplateForces = value; } }
		public CTubeEndplateForces CTubeEndplateForces { get { return m_CTubeEndplateForces; } set { m_CTubeEndplateForces = value; } }
		public RTubeBaseForces RTubeBaseForces { get { return m_RTubeBaseForces; } set { m_RTubeBaseForces = value; } }
		public CTubeBaseForces CTubeBaseForces { get { return m_CTubeBaseForces; } set { m_CTubeBaseForces = value; } }
		public TubeTrussForces TubeTrussForces { get { return m_TubeTrussForces; } set { m_TubeTrussForces = value; } }


		/// <summary>
		/// CurrentForce clears this list's items in its fallback path.
		/// </summary>
		public ApexLoadCasesList ApexCases { get { return m_ApexLoadCasesList; } set { m_ApexLoadCasesList = value; } }
		public BCFLoadCasesList BCFCases { get { return m_BCFCasesList; } set { m_BCFCasesList = value; } }
		public BBClipLoadCasesList BBClipCases { get { return m_BBClipCasesList; } set { m_BBClipCasesList = value; } }
		public SpliceLoadCasesList SpliceCases { get { return m_SpliceLoadCasesList; } set { m_SpliceLoadCasesList = value; } }
		public ColBaseLoadCasesList ColBaseCases { get { return m_ColBaseLoadCasesList; } set { m_ColBaseLoadCasesList = value; } }
		public RTubeBaseLoadCasesList RTubeBaseCases { get { return m_RTubeBaseCasesList; } set { m_RTubeBaseCasesList = value; } }
		public CTubeBaseLoadCasesList CTubeBaseCases { get { return m_CTubeBaseCasesList; } set { m_CTubeBaseCasesList = value; } }
		public RTubeEndPlateLoadCasesList RTubeEndPlateCases { get { return m_RTubeEndplateCasesList; } set { m_RTubeEndplateCasesList = value; } }
		public CTubeEndPlateLoadCasesList CTubeEndPlateCases { get { return m_CTubeEndplateCasesList; } set { m_CTubeEndplateCasesList = value; } }
		public TubeTrussLoadCasesList TubeTrussCases { get { return m_TubeTrussCasesList; } set { m_TubeTrussCasesList = value; } }

		/// <summary>
		/// Each connection type has a ratio and a flag stored as a plain pair; this class only
		/// stores them and never reads them.
		/// </summary>
		private double m_ApexRatio;
		private bool m_IsApexRatio;

		public double ApexRatio { get { return m_ApexRatio; } set { m_ApexRatio = value; } }
		public bool IsApexRatio { get { return m_IsApexRatio; } set { m_IsApexRatio = value; } }

		private double m_BCFRatio;
		private bool m_IsBCFRatio;

		public double BCFRatio { get { return m_BCFRatio; } set { m_BCFRatio= value; } }
		public bool IsBCFRatio { get { return m_IsBCFRatio; } set { m_IsBCFRatio = value; } }

		private double m_BBClipRatio;
		private bool m_IsBBCLipRatio;

		public double BBClipRatio { get { return m_BBClipRatio; } set { m_BBClipRatio= value; } }
		/// <summary>
		/// XmlSerializer uses property names as element names by default, so renaming any of these
		/// properties changes the saved XML and breaks reading files written earlier.
		/// </summary>
		public bool IsBBCLipRatio { get { return m_IsBBCLipRatio; } set { m_IsBBCLipRatio = value; } }

		private double m_SpliceRatio;
		private bool m_IsSpliceRatio;

		public double SpliceRatio { get { return m_SpliceRatio; } set { m_SpliceRatio = value; } }
		public bool IsSpliceRatio { get { return m_IsSpliceRatio; } set { m_IsSpliceRatio = value; } }

		private double m_RTubeEndplateRatio;
		private bool m_IsRTubeEndplateRatio;

		public double RTubeEndplateRatio { get { return m_RTubeEndplateRatio; } set { m_RTubeEndplateRatio = value; } }
		public bool IsRTubeEndplateRatio { get { return m_IsRTubeEndplateRatio; } set { m_IsRTubeEndplateRatio = value; } }

		private double m_CTubeEndplateRatio;
		private bool m_IsCTubeEndplateRatio;

		public double CTubeEndplateRatio { get { return m_CTubeEndplateRatio; } set { m_CTubeEndplateRatio= value; } }
		public bool IsCTubeEndplateRatio { get { return m_IsCTubeEndplateRatio; } set { m_IsCTubeEndplateRatio = value; } }

		private double m_ColbaseRatio;
		private bool m_IsColBaseRatio;

		public double ColBaseRatio { get { return m_ColbaseRatio; } set { m_ColbaseRatio = value; } }
		public bool IsColBaseRatio { get { return m_IsColBaseRatio; } set { m_IsColBaseRatio = value; } }

		private double m_RTubeBaseRatio;
		private bool m_IsRTubeBaseRatio;

		public double RTubeBaseRatio { get { return m_RTubeBaseRatio; } set { m_RTubeBaseRatio = value; } }
		public bool IsRTubeBaseRatio { get { return m_IsRTubeBaseRatio; } set { m_IsRTubeBaseRatio = value; } }

		private double m_CTubeBaseRatio;
		private bool m_IsCTubeBaseRatio;

		public double CTubeBaseRatio { get { return m_CTubeBaseRatio; } set { m_CTubeBaseRatio= value; } }
		public bool IsCTubeBaseRatio { get { return m_IsCTubeBaseRatio; } set { m_IsCTubeBaseRatio = value; } }

		private double m_TubeTrussRatio;
		private bool m_IsTubeTrussRatio;

		public double TubeTrussRatio { get { return m_TubeTrussRatio; } set { m_TubeTrussRatio = value; } }
		public bool IsTubeTrussRatio { get { return m_IsTubeTrussRatio; } set { m_IsTubeTrussRatio = value; } }


		/// <summary>
		/// Builds the replacer from this whole issue via the report manager.
		/// </summary>
		public override StringReplacer CreateReplacer()
		{
			return m_ReportManager.CreateReplacer(this);
		}
		/// <summary>
		/// The same call as CreateReplacer, with true as a second argument.
		/// </summary>
		public StringReplacer CreatePreviewReplacer()
		{
			return m_ReportManager.CreateReplacer(this, true);
		}

		/// <summary>
		/// Hands the preview page selection straight to the report manager; nothing here is
		/// changed.
		/// </summary>
		public void SelectPreviewPage()
		{
			m_ReportManager.SelectPreviewPage();
		}

		/// <summary>
		/// Parameterless, which XmlSerializer needs to build the class before it fills in the
		/// public properties.
		/// </summary>
		public IssueData()
		{
			m_ApexForces = new ApexForces();
			m_BCFForces = new BCFForces();
			m_SpliceForces = new SpliceForces();
			m_BBClipForces = new BBClipForces();
			m_ColBaseForces = new ColBaseForces();
			m_RTubeBaseForces = new RTubeBaseForces();
			m_CTubeBaseForces = new CTubeBaseForces();
			m_RTubeEndplateForces = new RTubeEndplateForces();
			m_CTubeEndplateForces = new CTubeEndplateForces();
			m_TubeTrussForces = new TubeTrussForces();

			m_ApexLoadCasesList = new ApexLoadCasesList();
			m_BCFCasesList = new BCFLoadCasesList();
			m_BBClipCasesList = new BBClipLoadCasesList();
			m_SpliceLoadCasesList = new SpliceLoadCasesList();
			m_ColBaseLoadCasesList = new ColBaseLoadCasesList();
			m_RTubeBaseCasesList = new RTubeBaseLoadCasesList();
			m_CTubeBaseCasesList = new CTubeBaseLoadCasesList();
			m_RTubeEndplateCasesList = new RTubeEndPlateLoadCasesList();
			m_CTubeEndplateCasesList = new CTubeEndPlateLoadCasesList();
			m_TubeTrussCasesList = new TubeTrussLoadCasesList();
			// By this point every force set and case list exists, but m_ReportManager is still
			// null while ResultData's constructor runs with this issue.
			m_ResultData = new ResultData(this);
			// Assigned last; the three report methods above dereference it and would fail if it
			// were null.
			m_ReportManager = new ReportManager();
		}
	}
}
